// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SysMailSubType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSysMailSubTypeWrap
    {
        /// <summary>
        /// Exposes SLGGame.SysMailSubType to Lua. It builds an empty object part, then a class
        /// table holding all twenty-nine named values and __CastFrom. With that, Lua code can read
        /// mail subtypes by name and turn numbers or strings into them.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // RegisterObject uses the translator for this L to push each enum value into the
            // table.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance methods, getters or setters are exposed, so every count is zero.
            Utils.BeginObjectRegister(typeof(SLGGame.SysMailSubType), L, translator, 0, 0, 0, 0);
            // The null handlers match the zero counts above: the object part is registered but
            // empty.
            Utils.EndObjectRegister(typeof(SLGGame.SysMailSubType), L, translator, null, null, null, null, null);
            // 30 counts twenty-nine value entries plus the __CastFrom function. It sizes the class
            // table, so adding a mail subtype here means raising it by one.
            Utils.BeginClassRegister(typeof(SLGGame.SysMailSubType), L, null, 30, 0, 0);
            // Every RegisterObject call writes into the class table at Utils.CLS_IDX. That table
            // exists only between BeginClassRegister and EndClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.SysMailSubType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RewardRankUp", SLGGame.SysMailSubType.RewardRankUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubReward", SLGGame.SysMailSubType.PubReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityScore", SLGGame.SysMailSubType.ActivityScore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityRank", SLGGame.SysMailSubType.ActivityRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GiftShoppingReward", SLGGame.SysMailSubType.GiftShoppingReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MonthGiftReward", SLGGame.SysMailSubType.MonthGiftReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstHitWorldSomeMonster", SLGGame.SysMailSubType.FirstHitWorldSomeMonster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MilitaryRankDayReward", SLGGame.SysMailSubType.MilitaryRankDayReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DismissGuild", SLGGame.SysMailSubType.DismissGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildDismissedByLeader", SLGGame.SysMailSubType.GuildDismissedByLeader);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildMemberKicked", SLGGame.SysMailSubType.GuildMemberKicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildJoinRefused", SLGGame.SysMailSubType.GuildJoinRefused);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstBindAcc", SLGGame.SysMailSubType.FirstBindAcc);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstCityRampartDamageRank", SLGGame.SysMailSubType.FirstCityRampartDamageRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstCityNpcDamageRank", SLGGame.SysMailSubType.FirstCityNpcDamageRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CommonCityRampartDamageRank", SLGGame.SysMailSubType.CommonCityRampartDamageRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CommonCityNpcDamageRank", SLGGame.SysMailSubType.CommonCityNpcDamageRank);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleWinGift", SLGGame.SysMailSubType.WCBattleWinGift);
            // Names mix casing, such as "CityVisit_Gift_over" beside "CityVisit_Gift_Teamlimit".
            // The Lua key is always the exact member name, underscores and case included.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_over", SLGGame.SysMailSubType.CityVisit_Gift_over);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_interrupt", SLGGame.SysMailSubType.CityVisit_Gift_interrupt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_Teamlimit", SLGGame.SysMailSubType.CityVisit_Gift_Teamlimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_SysError", SLGGame.SysMailSubType.CityVisit_Gift_SysError);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_Neutral", SLGGame.SysMailSubType.CityVisit_Gift_Neutral);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_NoOwnGuild", SLGGame.SysMailSubType.CityVisit_Gift_NoOwnGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_TimesLimit", SLGGame.SysMailSubType.CityVisit_Gift_TimesLimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JoinTheAlliance_Explain", SLGGame.SysMailSubType.JoinTheAlliance_Explain);
            // The key "ActivityWithAgrs" carries the member's spelling, and Lua code must use it
            // as written.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityWithAgrs", SLGGame.SysMailSubType.ActivityWithAgrs);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FreeGiftReward", SLGGame.SysMailSubType.FreeGiftReward);
            // Registered after the values. EndClassRegister must follow every entry because it
            // finishes the table.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // After this call the twenty-nine values and __CastFrom can be read from Lua through
            // the type's class table.
            Utils.EndClassRegister(typeof(SLGGame.SysMailSubType), L, translator);
        }

        /// <summary>
        /// Allows the native Lua runtime to invoke this static method as a lua_CSFunction in
        /// ahead-of-time builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Looked up on each call from L, because the static callback keeps no translator of
            // its own.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 decides the result. Any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Two input kinds are accepted: a number is used as the raw underlying value, and a
            // string as a member name.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check. For example, 100 yields (SLGGame.SysMailSubType)100
                // even when no member has that value.
                translator.PushSLGGameSysMailSubType(L, (SLGGame.SysMailSubType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The chain tests the names in registration order, one exact comparison each. A
                // late name such as "FreeGiftReward" is only reached after twenty-eight failed
                // comparisons.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RewardRankUp"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.RewardRankUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubReward"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.PubReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityScore"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.ActivityScore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityRank"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.ActivityRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GiftShoppingReward"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.GiftShoppingReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MonthGiftReward"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.MonthGiftReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstHitWorldSomeMonster"))
                {
                    // "FirstHitWorldSomeMonster" must be passed exactly like that. Any difference
                    // in case falls through to the error.
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.FirstHitWorldSomeMonster);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MilitaryRankDayReward"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.MilitaryRankDayReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DismissGuild"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.DismissGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildDismissedByLeader"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.GuildDismissedByLeader);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildMemberKicked"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.GuildMemberKicked);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildJoinRefused"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.GuildJoinRefused);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstBindAcc"))
                {
                    // Matches "FirstBindAcc" as written. Lua code has to use this name rather than
                    // a longer form.
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.FirstBindAcc);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstCityRampartDamageRank"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.FirstCityRampartDamageRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstCityNpcDamageRank"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.FirstCityNpcDamageRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CommonCityRampartDamageRank"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CommonCityRampartDamageRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CommonCityNpcDamageRank"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CommonCityNpcDamageRank);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleWinGift"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.WCBattleWinGift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_over"))
                {
                    // Matches only "CityVisit_Gift_over" with its lowercase ending.
                    // "CityVisit_Gift_Over" would reach the error branch.
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_over);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_interrupt"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_interrupt);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_Teamlimit"))
                {
                    // Likewise "CityVisit_Gift_Teamlimit" needs the lowercase l.
                    // "CityVisit_Gift_TeamLimit" is rejected.
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_Teamlimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_SysError"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_SysError);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_Neutral"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_Neutral);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_NoOwnGuild"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_NoOwnGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_TimesLimit"))
                {
                    // This name uses "TimesLimit" with a capital L, so the suffixes in this group
                    // do not follow one casing rule. Each must be copied exactly.
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.CityVisit_Gift_TimesLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "JoinTheAlliance_Explain"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.JoinTheAlliance_Explain);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityWithAgrs"))
                {
                    // Lua strings must use the member's spelling "ActivityWithAgrs".
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.ActivityWithAgrs);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FreeGiftReward"))
                {
                    translator.PushSLGGameSysMailSubType(L, SLGGame.SysMailSubType.FreeGiftReward);
                }
                else
                {
                    // Any string outside the twenty-nine names ends here. The Lua caller gets this
                    // error instead of a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SysMailSubType!");
                }
            }
            else
            {
                // nil, booleans, tables, functions and userdata end here. The message appends the
                // LuaTypes value that was found.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SysMailSubType! Expect number or string, got + " + lua_type);
            }
            // Every branch that gets here has pushed one enum value, so one result is reported to
            // Lua.
            return 1;
        }
    }
}
