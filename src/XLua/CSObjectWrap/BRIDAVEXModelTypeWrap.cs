/*
 * Makes BRIDAVEXModelType usable from Lua. __Register places NONE, MODEL_2D and MODEL_3D in a
 * class table with a __CastFrom helper. That helper turns a Lua number or one of those names into
 * the enum and pushes it via the ObjectTranslator found for the same state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXModelTypeWrap
    {
        public BRIDAVEXModelTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // No instance members are registered, so only the class-level names below exist in
            // Lua.
            Utils.BeginObjectRegister(typeof(BRIDAVEXModelType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXModelType), L, ol, null, null, null, null, null);
            // The 4 covers the three model names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXModelType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXModelType.NONE);
            Utils.RegisterObject(L, ol, -4, "MODEL_2D", BRIDAVEXModelType.MODEL_2D);
            Utils.RegisterObject(L, ol, -4, "MODEL_3D", BRIDAVEXModelType.MODEL_3D);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXModelType), L, ol);
        }

        /// <summary>
        /// Native Lua callback; the int it returns is the count of results left on the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // Dispatch depends only on the Lua type of argument 1.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast directly, so 4 gives BRIDAVEXModelType 4 with no matching name.
                _ol.PushBRIDAVEXModelType(L, (BRIDAVEXModelType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // The first matching name pushes its value and returns straight away.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXModelType(L, BRIDAVEXModelType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MODEL_2D"))
                {
                    _ol.PushBRIDAVEXModelType(L, BRIDAVEXModelType.MODEL_2D); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MODEL_3D"))
                {
                    _ol.PushBRIDAVEXModelType(L, BRIDAVEXModelType.MODEL_3D); return 1;
                }
                else
                {
                    // Any other name, such as "MODEL_4D", raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXModelType!");
                }
            }
            else
            {
                // Non-number, non-string arguments, nil included, end here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXModelType! Expect number or string, got + " + type);
            }

            // Only the number path reaches this return of one value.
            return 1;
        }

    }
}
