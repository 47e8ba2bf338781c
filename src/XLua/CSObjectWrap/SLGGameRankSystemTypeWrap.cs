// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RankSystemType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRankSystemTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RankSystemType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RankSystemType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.RankSystemType), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayerFightPowerRank", SLGGame.RankSystemType.PlayerFightPowerRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayerMilitaryPowerRank", SLGGame.RankSystemType.PlayerMilitaryPowerRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayerStrengthRank", SLGGame.RankSystemType.PlayerStrengthRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildForceRank", SLGGame.RankSystemType.GuildForceRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildStrengthRank", SLGGame.RankSystemType.GuildStrengthRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BronzeArena", SLGGame.RankSystemType.BronzeArena);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RankSystemType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.RankSystemType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerFightPowerRank"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.PlayerFightPowerRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerMilitaryPowerRank"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.PlayerMilitaryPowerRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerStrengthRank"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.PlayerStrengthRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildForceRank"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.GuildForceRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildStrengthRank"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.GuildStrengthRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BronzeArena"))
                {
                    translator.PushAny(L, SLGGame.RankSystemType.BronzeArena);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RankSystemType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RankSystemType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
