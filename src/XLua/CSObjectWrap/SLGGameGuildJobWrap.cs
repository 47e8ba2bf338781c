// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.GuildJob and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameGuildJobWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.GuildJob), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.GuildJob), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.GuildJob), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "President", SLGGame.GuildJob.President);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VicePresident", SLGGame.GuildJob.VicePresident);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guardian", SLGGame.GuildJob.Guardian);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Elite", SLGGame.GuildJob.Elite);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Member", SLGGame.GuildJob.Member);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.GuildJob), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameGuildJob(L, (SLGGame.GuildJob)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "President"))
                {
                    translator.PushSLGGameGuildJob(L, SLGGame.GuildJob.President);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VicePresident"))
                {
                    translator.PushSLGGameGuildJob(L, SLGGame.GuildJob.VicePresident);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guardian"))
                {
                    translator.PushSLGGameGuildJob(L, SLGGame.GuildJob.Guardian);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Elite"))
                {
                    translator.PushSLGGameGuildJob(L, SLGGame.GuildJob.Elite);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Member"))
                {
                    translator.PushSLGGameGuildJob(L, SLGGame.GuildJob.Member);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildJob!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildJob! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
