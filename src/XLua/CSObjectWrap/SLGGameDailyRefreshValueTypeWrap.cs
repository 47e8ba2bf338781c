// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.DailyRefreshValueType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameDailyRefreshValueTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.DailyRefreshValueType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.DailyRefreshValueType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.DailyRefreshValueType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildDonate", SLGGame.DailyRefreshValueType.GuildDonate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCityVisit", SLGGame.DailyRefreshValueType.WorldCityVisit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Level", SLGGame.DailyRefreshValueType.Level);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.DailyRefreshValueType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.DailyRefreshValueType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "GuildDonate"))
                {
                    translator.PushAny(L, SLGGame.DailyRefreshValueType.GuildDonate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCityVisit"))
                {
                    translator.PushAny(L, SLGGame.DailyRefreshValueType.WorldCityVisit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Level"))
                {
                    translator.PushAny(L, SLGGame.DailyRefreshValueType.Level);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.DailyRefreshValueType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.DailyRefreshValueType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
