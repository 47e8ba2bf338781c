// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.HorseRaceLampType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameHorseRaceLampTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.HorseRaceLampType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.HorseRaceLampType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.HorseRaceLampType), L, null, 15, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Announcement", SLGGame.HorseRaceLampType.Announcement);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DrawCard", SLGGame.HorseRaceLampType.DrawCard);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AttactCity", SLGGame.HorseRaceLampType.AttactCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActorStarUp", SLGGame.HorseRaceLampType.ActorStarUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KingAnnouncement_1", SLGGame.HorseRaceLampType.KingAnnouncement_1);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KingAnnouncement_2", SLGGame.HorseRaceLampType.KingAnnouncement_2);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KingAnnouncement_3", SLGGame.HorseRaceLampType.KingAnnouncement_3);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCityAttack", SLGGame.HorseRaceLampType.WorldCityAttack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MonsterMiss", SLGGame.HorseRaceLampType.MonsterMiss);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MonsterMissing", SLGGame.HorseRaceLampType.MonsterMissing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityArenaOpen", SLGGame.HorseRaceLampType.CityArenaOpen);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityFightStart", SLGGame.HorseRaceLampType.CityFightStart);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildPlayerOnAtk", SLGGame.HorseRaceLampType.GuildPlayerOnAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildCityOnAtk", SLGGame.HorseRaceLampType.GuildCityOnAtk);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.HorseRaceLampType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.HorseRaceLampType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Announcement"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.Announcement);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DrawCard"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.DrawCard);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AttactCity"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.AttactCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActorStarUp"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.ActorStarUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KingAnnouncement_1"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.KingAnnouncement_1);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KingAnnouncement_2"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.KingAnnouncement_2);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KingAnnouncement_3"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.KingAnnouncement_3);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCityAttack"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.WorldCityAttack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MonsterMiss"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.MonsterMiss);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MonsterMissing"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.MonsterMissing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityArenaOpen"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.CityArenaOpen);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityFightStart"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.CityFightStart);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildPlayerOnAtk"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.GuildPlayerOnAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildCityOnAtk"))
                {
                    translator.PushAny(L, SLGGame.HorseRaceLampType.GuildCityOnAtk);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.HorseRaceLampType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.HorseRaceLampType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
