// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.DrawTimesType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameDrawTimesTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.DrawTimesType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.DrawTimesType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.DrawTimesType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eOnceTimes", SLGGame.DrawTimesType.eOnceTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "eTenTimes", SLGGame.DrawTimesType.eTenTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Once", SLGGame.DrawTimesType.Once);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ten", SLGGame.DrawTimesType.Ten);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.DrawTimesType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameDrawTimesType(L, (SLGGame.DrawTimesType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "eOnceTimes"))
                {
                    translator.PushSLGGameDrawTimesType(L, SLGGame.DrawTimesType.eOnceTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "eTenTimes"))
                {
                    translator.PushSLGGameDrawTimesType(L, SLGGame.DrawTimesType.eTenTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Once"))
                {
                    translator.PushSLGGameDrawTimesType(L, SLGGame.DrawTimesType.Once);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ten"))
                {
                    translator.PushSLGGameDrawTimesType(L, SLGGame.DrawTimesType.Ten);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.DrawTimesType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.DrawTimesType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
