// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.CounterTypeEnum and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameCounterTypeEnumWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.CounterTypeEnum), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.CounterTypeEnum), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.CounterTypeEnum), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.CounterTypeEnum.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCityVisitBuff", SLGGame.CounterTypeEnum.WorldCityVisitBuff);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.CounterTypeEnum), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.CounterTypeEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, SLGGame.CounterTypeEnum.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCityVisitBuff"))
                {
                    translator.PushAny(L, SLGGame.CounterTypeEnum.WorldCityVisitBuff);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CounterTypeEnum!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CounterTypeEnum! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
