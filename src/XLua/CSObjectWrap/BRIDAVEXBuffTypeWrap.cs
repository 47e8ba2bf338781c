/*
 * Lets Lua scripts use BRIDAVEXBuffType. Registration puts NONE, BUFF and DEBUFF on a class table
 * beside a __CastFrom converter. The converter accepts a number or one of those names and pushes
 * the enum value through the ObjectTranslator for that state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXBuffTypeWrap
    {
        public BRIDAVEXBuffTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // The object registration is opened and closed with nothing in between, because these
            // enum values get no instance members.
            Utils.BeginObjectRegister(typeof(BRIDAVEXBuffType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXBuffType), L, ol, null, null, null, null, null);
            // The 4 matches the three names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXBuffType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXBuffType.NONE);
            Utils.RegisterObject(L, ol, -4, "BUFF", BRIDAVEXBuffType.BUFF);
            Utils.RegisterObject(L, ol, -4, "DEBUFF", BRIDAVEXBuffType.DEBUFF);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXBuffType), L, ol);
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method as a C function callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 is judged by its Lua type alone, so a numeric string such as "2" goes
            // down the string path.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast as it is, so out-of-range numbers such as -1 still produce
                // an BRIDAVEXBuffType.
                _ol.PushBRIDAVEXBuffType(L, (BRIDAVEXBuffType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXBuffType(L, BRIDAVEXBuffType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BUFF"))
                {
                    _ol.PushBRIDAVEXBuffType(L, BRIDAVEXBuffType.BUFF); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEBUFF"))
                {
                    _ol.PushBRIDAVEXBuffType(L, BRIDAVEXBuffType.DEBUFF); return 1;
                }
                else
                {
                    // A string like "2" fails here because it matches none of the three names.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBuffType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string, nil included, raises this
                // error.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBuffType! Expect number or string, got + " + type);
            }

            return 1;
        }

    }
}
