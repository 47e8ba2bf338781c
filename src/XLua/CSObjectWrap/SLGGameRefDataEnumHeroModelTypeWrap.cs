// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumHeroModelType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumHeroModelTypeWrap
    {
        /// <summary>
        /// Exposes EnumHeroModelType to Lua as a class table holding MODEL_3D, MODEL_2D and
        /// __CastFrom, with no members on its values.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHeroModelType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHeroModelType), L, translator, null, null, null, null, null);
            // The 3 is two values plus __CastFrom. The null creator means Lua cannot construct the
            // type; it can only read its values or cast to it.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHeroModelType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODEL_3D", SLGGame.RefData.EnumHeroModelType.MODEL_3D);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODEL_2D", SLGGame.RefData.EnumHeroModelType.MODEL_2D);
            // __CastFrom is the only function on the class table; the values are plain fields.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHeroModelType), L, translator);
        }

        /// <summary>
        /// Required so that native Lua can invoke this static callback in ahead-of-time builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer from argument 1 is cast unchecked, so a number outside the two
                // members still produces an EnumHeroModelType.
                translator.PushSLGGameRefDataEnumHeroModelType(L, (SLGGame.RefData.EnumHeroModelType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // A string is accepted only if it is one of the two names registered above.
                if (LuaAPI.xlua_is_eq_str(L, 1, "MODEL_3D"))
                {
                    translator.PushSLGGameRefDataEnumHeroModelType(L, SLGGame.RefData.EnumHeroModelType.MODEL_3D);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MODEL_2D"))
                {
                    translator.PushSLGGameRefDataEnumHeroModelType(L, SLGGame.RefData.EnumHeroModelType.MODEL_2D);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumHeroModelType!");
                }
            }
            else
            {
                // Any type other than number or string, nil included, raises a Lua error that
                // names the type found.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHeroModelType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
