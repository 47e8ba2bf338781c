/*
 * Binds the SLGGame.GuildMemberSortType enum into Lua through xLua. __Register creates a class
 * table whose fields are the ten named values plus a __CastFrom function, with no instance methods
 * or properties. __CastFrom inspects its first Lua argument. An integer is cast straight to the
 * enum, a string is compared in turn against the ten names, and any other type raises a Lua error.
 * The registered names and the __CastFrom branches list the same members in the same order, and
 * the field count in BeginClassRegister has to match them.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameGuildMemberSortTypeWrap
    {
		/// <summary>
		/// Called with the target Lua state; the translator found for that state is used for every
		/// value registered.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// With zero counts and null callbacks, values of this enum carry no methods, getters
			// or setters on the Lua side.
			Utils.BeginObjectRegister(typeof(SLGGame.GuildMemberSortType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.GuildMemberSortType), L, translator, null, null, null, null, null);

            // The count 11 is ten members plus __CastFrom, so adding a member means raising it.
            Utils.BeginClassRegister(typeof(SLGGame.GuildMemberSortType), L, null, 11, 0, 0);
            // Each call stores a value in the class table at stack index -4 under its member name,
            // so Lua reads GuildMemberSortType.GuildJob directly.
            Utils.RegisterObject(L, translator, -4, "GuildJob", SLGGame.GuildMemberSortType.GuildJob);
            Utils.RegisterObject(L, translator, -4, "CastleLevel", SLGGame.GuildMemberSortType.CastleLevel);
            Utils.RegisterObject(L, translator, -4, "HistroyContribution", SLGGame.GuildMemberSortType.HistroyContribution);
            Utils.RegisterObject(L, translator, -4, "TodayContribution", SLGGame.GuildMemberSortType.TodayContribution);
            Utils.RegisterObject(L, translator, -4, "RecentlyLogin", SLGGame.GuildMemberSortType.RecentlyLogin);
            Utils.RegisterObject(L, translator, -4, "PlayerLevel", SLGGame.GuildMemberSortType.PlayerLevel);
            Utils.RegisterObject(L, translator, -4, "MilitaryRank", SLGGame.GuildMemberSortType.MilitaryRank);
            Utils.RegisterObject(L, translator, -4, "Merit", SLGGame.GuildMemberSortType.Merit);
            Utils.RegisterObject(L, translator, -4, "Strength", SLGGame.GuildMemberSortType.Strength);
            Utils.RegisterObject(L, translator, -4, "PeakForce", SLGGame.GuildMemberSortType.PeakForce);
// EndClassRegister must follow the last entry, since it completes the table opened by
// BeginClassRegister.
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.GuildMemberSortType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Lua 3 becomes (SLGGame.GuildMemberSortType)3, and values with no named member
                // pass through unchanged.
                translator.PushSLGGameGuildMemberSortType(L, (SLGGame.GuildMemberSortType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Up to ten string comparisons run in sequence, so a name late in the list, such
                // as PeakForce, is found only after all earlier ones fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "GuildJob"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.GuildJob);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CastleLevel"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.CastleLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HistroyContribution"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.HistroyContribution);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TodayContribution"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.TodayContribution);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecentlyLogin"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.RecentlyLogin);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerLevel"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.PlayerLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MilitaryRank"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.MilitaryRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Merit"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.Merit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Strength"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.Strength);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PeakForce"))
                {
                    translator.PushSLGGameGuildMemberSortType(L, SLGGame.GuildMemberSortType.PeakForce);
                }
                else
                {
                    // A string that names no member lands here and raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildMemberSortType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildMemberSortType! Expect number or string, got + " + lua_type);
            }

            // One value, the pushed enum, is returned to Lua.
            return 1;
        }
    }
}
