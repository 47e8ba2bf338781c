// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumBattleReport and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes EnumBattleReport to Lua as a class table of 87 named values plus __CastFrom. The
    /// file is two parallel lists, the registrations and the string branches, which must name the
    /// same members in the same order for the counts and lookups to stay in step.
    /// </summary>
    public class SLGGameRefDataEnumBattleReportWrap
    {
        /// <summary>
        /// Runs once per Lua state. The object-side pair comes first, and the class-side pair
        /// encloses every value registration, since CLS_IDX refers to the table only while it is
        /// open.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Every RegisterObject call below uses the translator tied to L to push an enum value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts are zero, so no instance methods, getters, setters or metamethods exist
            // for this enum.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBattleReport), L, translator, 0, 0, 0, 0);
            // Every handler and the base type are null, so nothing beyond the counts above
            // customises the instance side.
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBattleReport), L, translator, null, null, null, null, null);
            // The 88 is the 87 values registered below plus __CastFrom. Adding a member means
            // raising this number together with adding a RegisterObject line and a branch in
            // __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBattleReport), L, null, 88, 0, 0);
            // None is registered first. The numeric values come from the enum declaration, so this
            // order affects only how the table is built, not the values Lua sees.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumBattleReport.None);
            // The literal is the Lua field name and must equal the C# member name exactly,
            // underscores and case included, because the string branches in __CastFrom compare
            // against the same text.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCGarFail_TeamFull", SLGGame.RefData.EnumBattleReport.WCGarFail_TeamFull);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCGarFail_Relationship", SLGGame.RefData.EnumBattleReport.WCGarFail_Relationship);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_Safe", SLGGame.RefData.EnumBattleReport.WCAtkFail_Safe);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_NoGuild", SLGGame.RefData.EnumBattleReport.WCAtkFail_NoGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_Relationship", SLGGame.RefData.EnumBattleReport.WCAtkFail_Relationship);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_QuantityLimit", SLGGame.RefData.EnumBattleReport.WCAtkFail_QuantityLimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_LevelLimit", SLGGame.RefData.EnumBattleReport.WCAtkFail_LevelLimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkFail_SubCityLimit", SLGGame.RefData.EnumBattleReport.WCAtkFail_SubCityLimit);
            // WCBattleLose_Wall and the next entry are two separate fields, and their shared
            // prefix has no effect on lookup.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleLose_Wall", SLGGame.RefData.EnumBattleReport.WCBattleLose_Wall);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleWin_Wall", SLGGame.RefData.EnumBattleReport.WCBattleWin_Wall);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCPlayerBattleLose_Army", SLGGame.RefData.EnumBattleReport.WCPlayerBattleLose_Army);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCPlayerBattleWin_Army", SLGGame.RefData.EnumBattleReport.WCPlayerBattleWin_Army);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkedBattleLose", SLGGame.RefData.EnumBattleReport.WCAtkedBattleLose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkedBattleWin", SLGGame.RefData.EnumBattleReport.WCAtkedBattleWin);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCNpcBattleLose_Army", SLGGame.RefData.EnumBattleReport.WCNpcBattleLose_Army);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCNpcBattleWin_Army", SLGGame.RefData.EnumBattleReport.WCNpcBattleWin_Army);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCAtkedBattleError", SLGGame.RefData.EnumBattleReport.WCAtkedBattleError);
            // WCSeized is the 19th value and ends the first run of names that begin with WC.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCSeized", SLGGame.RefData.EnumBattleReport.WCSeized);
            // The names beginning with PC start here, and as with the WC run, each one is an
            // independent field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarFail_Gone", SLGGame.RefData.EnumBattleReport.PCGarFail_Gone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarFail_Relationship", SLGGame.RefData.EnumBattleReport.PCGarFail_Relationship);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarFail_TeamFull", SLGGame.RefData.EnumBattleReport.PCGarFail_TeamFull);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCAtkFail_Gone", SLGGame.RefData.EnumBattleReport.PCAtkFail_Gone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCAtkFail_Relationship", SLGGame.RefData.EnumBattleReport.PCAtkFail_Relationship);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCAtkFail_Shield", SLGGame.RefData.EnumBattleReport.PCAtkFail_Shield);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCAtkedBattle_Lose", SLGGame.RefData.EnumBattleReport.PCAtkedBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCAtkedBattle_Win", SLGGame.RefData.EnumBattleReport.PCAtkedBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarBattle_Lose", SLGGame.RefData.EnumBattleReport.PCGarBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarBattle_Win", SLGGame.RefData.EnumBattleReport.PCGarBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCBattle_Lose", SLGGame.RefData.EnumBattleReport.PCBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCBattle_Win", SLGGame.RefData.EnumBattleReport.PCBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarAtkedBattle_Lose", SLGGame.RefData.EnumBattleReport.PCGarAtkedBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCGarAtkedBattle_Win", SLGGame.RefData.EnumBattleReport.PCGarAtkedBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PCBattle_Error", SLGGame.RefData.EnumBattleReport.PCBattle_Error);
            // The Gather names begin here and run to GatherAtkBattle_Win, ten entries in all.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherFail_Ally", SLGGame.RefData.EnumBattleReport.GatherFail_Ally);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherFail_NoResPoint", SLGGame.RefData.EnumBattleReport.GatherFail_NoResPoint);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherDone", SLGGame.RefData.EnumBattleReport.GatherDone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkedBattle_Win", SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkedBattle_Lose", SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_Lose);
            // GatherAtkedBattle_WinBack and GatherAtkBattle_WinBack differ only in Atked versus
            // Atk and are distinct fields, so Lua must spell the one it means.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkedBattle_WinBack", SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_WinBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkBattle_Lose", SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkBattle_WinBack", SLGGame.RefData.EnumBattleReport.GatherAtkBattle_WinBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkBattle_Error", SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAtkBattle_Win", SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Win);
            // MobBattle_Lose, MobBattle_Win and MobBattle_Error are registered here, while
            // MobBattle_None comes much later; position in this list does not group them.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobBattle_Lose", SLGGame.RefData.EnumBattleReport.MobBattle_Lose);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobBattle_Win", SLGGame.RefData.EnumBattleReport.MobBattle_Win);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobBattle_Error", SLGGame.RefData.EnumBattleReport.MobBattle_Error);
            // From here the names no longer share the battle prefixes, but each is still a plain
            // class-table field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubTaskReward", SLGGame.RefData.EnumBattleReport.PubTaskReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityStage_Reward", SLGGame.RefData.EnumBattleReport.ActivityStage_Reward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityRankings_Reward", SLGGame.RefData.EnumBattleReport.ActivityRankings_Reward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AccountNumber_Binding", SLGGame.RefData.EnumBattleReport.AccountNumber_Binding);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Shopping_Rites", SLGGame.RefData.EnumBattleReport.Shopping_Rites);
            // Monthly_card keeps its lowercase c, and field access is case-sensitive, so a lookup
            // of Monthly_Card would not find it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Monthly_card", SLGGame.RefData.EnumBattleReport.Monthly_card);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobFirstKillReward", SLGGame.RefData.EnumBattleReport.MobFirstKillReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RewardRankUp", SLGGame.RefData.EnumBattleReport.RewardRankUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MilitaryRankDayReward", SLGGame.RefData.EnumBattleReport.MilitaryRankDayReward);
            // GuildDismissed and GuildDismissedByLeader are separate fields, and the shorter name
            // is not a prefix match for the longer one.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildDismissed", SLGGame.RefData.EnumBattleReport.GuildDismissed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildDismissedByLeader", SLGGame.RefData.EnumBattleReport.GuildDismissedByLeader);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildMemberKicked", SLGGame.RefData.EnumBattleReport.GuildMemberKicked);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildJoinRefused", SLGGame.RefData.EnumBattleReport.GuildJoinRefused);
            // This WC name is registered well after the first WC run, so the list is not sorted by
            // prefix, and its branch in __CastFrom is likewise late.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleWin_WallBroken", SLGGame.RefData.EnumBattleReport.WCBattleWin_WallBroken);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleWin_NpcKill", SLGGame.RefData.EnumBattleReport.WCBattleWin_NpcKill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WCBattleWin_Gift", SLGGame.RefData.EnumBattleReport.WCBattleWin_Gift);
            // CityVisit_Gift_over is lowercase after the last underscore while the later
            // CityVisit_Gift names are capitalised, so each must be written exactly as registered.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_over", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_over);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_interrupt", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_interrupt);
            // The Scout names are interleaved with the CityVisit ones rather than grouped, and
            // ScoutResourcepointBeSpied has no underscore before BeSpied.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutResourcepoint_Success", SLGGame.RefData.EnumBattleReport.ScoutResourcepoint_Success);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutResourcepoint_Fail", SLGGame.RefData.EnumBattleReport.ScoutResourcepoint_Fail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutTerritory_Success", SLGGame.RefData.EnumBattleReport.ScoutTerritory_Success);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutTerritory_Shield_Fail", SLGGame.RefData.EnumBattleReport.ScoutTerritory_Shield_Fail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutTerritory_Transfer_Fail", SLGGame.RefData.EnumBattleReport.ScoutTerritory_Transfer_Fail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutResourcepointBeSpied", SLGGame.RefData.EnumBattleReport.ScoutResourcepointBeSpied);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutTerritoryBeSpied", SLGGame.RefData.EnumBattleReport.ScoutTerritoryBeSpied);
            // A second run of CityVisit_Gift names resumes here and is five entries long.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_Teamlimit", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_Teamlimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_SysError", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_SysError);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_Neutral", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_Neutral);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_NoOwnGuild", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_NoOwnGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityVisit_Gift_TimesLimit", SLGGame.RefData.EnumBattleReport.CityVisit_Gift_TimesLimit);
            // MobBattle_None is its own member and has no link in this table to the None
            // registered first.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MobBattle_None", SLGGame.RefData.EnumBattleReport.MobBattle_None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Battalion_Presentation", SLGGame.RefData.EnumBattleReport.Battalion_Presentation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JoinTheAlliance_Explain", SLGGame.RefData.EnumBattleReport.JoinTheAlliance_Explain);
            // ActivityStage_Reward02 sits alongside ActivityStage_Reward, and both are independent
            // fields.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityStage_Reward02", SLGGame.RefData.EnumBattleReport.ActivityStage_Reward02);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActivityRankings_Reward02", SLGGame.RefData.EnumBattleReport.ActivityRankings_Reward02);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldMineGatherFail_Ally", SLGGame.RefData.EnumBattleReport.GoldMineGatherFail_Ally);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TheFreeGift", SLGGame.RefData.EnumBattleReport.TheFreeGift);
            // ScoutGoldMineResourcepoint_Success is distinct from ScoutResourcepoint_Success, and
            // no registration depends on another.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutGoldMineResourcepoint_Success", SLGGame.RefData.EnumBattleReport.ScoutGoldMineResourcepoint_Success);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ScoutGoldMineResourcepoint_Fail", SLGGame.RefData.EnumBattleReport.ScoutGoldMineResourcepoint_Fail);
            // Revenge is the 87th and last value, and new members go after it so the order stays
            // aligned with __CastFrom.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Revenge", SLGGame.RefData.EnumBattleReport.Revenge);
            // Registered after all the values, which brings the entries to 88 to match
            // BeginClassRegister.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table and makes it reachable from Lua, and no writes to CLS_IDX may
            // follow.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBattleReport), L, translator);
        }

        /// <summary>
        /// The attribute lets ahead-of-time builds pass this static method to native Lua as a C
        /// function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Found on each call because the callback receives only the state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is examined. With no argument the type is LUA_TNONE and the last
            // error branch runs.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers skip the name chain entirely, so a caller holding the integer avoids up to
            // 87 string comparisons.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without any check, so 500 gives an EnumBattleReport holding
                // 500 whether or not a member has that value.
                translator.PushSLGGameRefDataEnumBattleReport(L, (SLGGame.RefData.EnumBattleReport)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared exactly and in registration order, and the first equal
                // literal wins.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    // None is the first test and costs one comparison, and "MobBattle_None" does
                    // not match it because the comparison uses the whole string.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCGarFail_TeamFull"))
                {
                    // WCGarFail_TeamFull is the second test and is distinct from
                    // PCGarFail_TeamFull, which comes 20 tests later.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCGarFail_TeamFull);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCGarFail_Relationship"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCGarFail_Relationship);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_Safe"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_Safe);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_NoGuild"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_NoGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_Relationship"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_Relationship);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_QuantityLimit"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_QuantityLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_LevelLimit"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_LevelLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkFail_SubCityLimit"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkFail_SubCityLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleLose_Wall"))
                {
                    // Tenth test. The whole name must match, so a prefix such as "WCBattleLose"
                    // fails here.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCBattleLose_Wall);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleWin_Wall"))
                {
                    // WCBattleWin_Wall is the eleventh test. WCBattleWin_WallBroken is tested much
                    // later, as the 61st, and cannot be shadowed because no prefix matching
                    // happens.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCBattleWin_Wall);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCPlayerBattleLose_Army"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCPlayerBattleLose_Army);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCPlayerBattleWin_Army"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCPlayerBattleWin_Army);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkedBattleLose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkedBattleLose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkedBattleWin"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkedBattleWin);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCNpcBattleLose_Army"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCNpcBattleLose_Army);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCNpcBattleWin_Army"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCNpcBattleWin_Army);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCAtkedBattleError"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCAtkedBattleError);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCSeized"))
                {
                    // WCSeized closes the first WC run at the 19th test.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCSeized);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarFail_Gone"))
                {
                    // The PC names run from the 20th test to PCBattle_Error at the 34th.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarFail_Gone);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarFail_Relationship"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarFail_Relationship);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarFail_TeamFull"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarFail_TeamFull);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCAtkFail_Gone"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCAtkFail_Gone);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCAtkFail_Relationship"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCAtkFail_Relationship);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCAtkFail_Shield"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCAtkFail_Shield);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCAtkedBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCAtkedBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCAtkedBattle_Win"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCAtkedBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarBattle_Win"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCBattle_Win"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarAtkedBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarAtkedBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCGarAtkedBattle_Win"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCGarAtkedBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PCBattle_Error"))
                {
                    // This is the 34th test and the last PC name in the chain.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PCBattle_Error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherFail_Ally"))
                {
                    // The Gather names take tests 35 to 44.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherFail_Ally);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherFail_NoResPoint"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherFail_NoResPoint);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherDone"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherDone);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkedBattle_Win"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkedBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkedBattle_WinBack"))
                {
                    // GatherAtkedBattle_WinBack is the 40th test, and GatherAtkBattle_WinBack
                    // follows two branches later, differing only in Atked versus Atk.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkedBattle_WinBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkBattle_WinBack"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkBattle_WinBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkBattle_Error"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAtkBattle_Win"))
                {
                    // GatherAtkBattle_Win is tested after GatherAtkBattle_WinBack. Placing the
                    // shorter name later is harmless because matching is exact.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GatherAtkBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MobBattle_Lose"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MobBattle_Lose);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MobBattle_Win"))
                {
                    // MobBattle_Win is the 46th test.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MobBattle_Win);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MobBattle_Error"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MobBattle_Error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubTaskReward"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.PubTaskReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityStage_Reward"))
                {
                    // ActivityStage_Reward at the 49th test is unaffected by
                    // ActivityStage_Reward02 at the 81st, since neither is a prefix match for the
                    // other.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ActivityStage_Reward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityRankings_Reward"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ActivityRankings_Reward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AccountNumber_Binding"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.AccountNumber_Binding);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Shopping_Rites"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.Shopping_Rites);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Monthly_card"))
                {
                    // "Monthly_card" must be passed with a lowercase c, because "Monthly_Card"
                    // fails every test and reaches the string error.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.Monthly_card);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MobFirstKillReward"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MobFirstKillReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RewardRankUp"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.RewardRankUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MilitaryRankDayReward"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MilitaryRankDayReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildDismissed"))
                {
                    // GuildDismissed is the 57th test and does not match "GuildDismissedByLeader",
                    // which the next branch handles.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GuildDismissed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildDismissedByLeader"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GuildDismissedByLeader);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildMemberKicked"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GuildMemberKicked);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildJoinRefused"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GuildJoinRefused);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleWin_WallBroken"))
                {
                    // A second WC run starts here at the 61st test, separate from the first run.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCBattleWin_WallBroken);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleWin_NpcKill"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCBattleWin_NpcKill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WCBattleWin_Gift"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.WCBattleWin_Gift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_over"))
                {
                    // CityVisit_Gift_over is the 64th test and is lowercase after the last
                    // underscore, unlike the later CityVisit_Gift names; the comparison holds to
                    // that spelling.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_over);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_interrupt"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_interrupt);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutResourcepoint_Success"))
                {
                    // The Scout names start here at the 66th test and continue to
                    // ScoutTerritoryBeSpied at the 72nd.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutResourcepoint_Success);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutResourcepoint_Fail"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutResourcepoint_Fail);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutTerritory_Success"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutTerritory_Success);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutTerritory_Shield_Fail"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutTerritory_Shield_Fail);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutTerritory_Transfer_Fail"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutTerritory_Transfer_Fail);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutResourcepointBeSpied"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutResourcepointBeSpied);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutTerritoryBeSpied"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutTerritoryBeSpied);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_Teamlimit"))
                {
                    // A second CityVisit_Gift run covers tests 73 to 77.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_Teamlimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_SysError"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_SysError);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_Neutral"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_Neutral);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_NoOwnGuild"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_NoOwnGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityVisit_Gift_TimesLimit"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.CityVisit_Gift_TimesLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MobBattle_None"))
                {
                    // MobBattle_None is the 78th test and is matched only by its full name.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.MobBattle_None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Battalion_Presentation"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.Battalion_Presentation);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "JoinTheAlliance_Explain"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.JoinTheAlliance_Explain);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityStage_Reward02"))
                {
                    // ActivityStage_Reward02 is the 81st test.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ActivityStage_Reward02);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActivityRankings_Reward02"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ActivityRankings_Reward02);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GoldMineGatherFail_Ally"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.GoldMineGatherFail_Ally);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TheFreeGift"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.TheFreeGift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutGoldMineResourcepoint_Success"))
                {
                    // ScoutGoldMineResourcepoint_Success is the 85th test and is separate from
                    // ScoutResourcepoint_Success at the 66th.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutGoldMineResourcepoint_Success);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ScoutGoldMineResourcepoint_Fail"))
                {
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.ScoutGoldMineResourcepoint_Fail);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Revenge"))
                {
                    // Revenge is the 87th and final test, so converting it costs 87 comparisons,
                    // the most of any name.
                    translator.PushSLGGameRefDataEnumBattleReport(L, SLGGame.RefData.EnumBattleReport.Revenge);
                }
                else
                {
                    // Reached after all 87 comparisons fail, for example with a misspelled or
                    // lowercase name; luaL_error raises a Lua error and does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBattleReport!");
                }
            }
            else
            {
                // Booleans, tables, functions, userdata and missing arguments end here, with their
                // LuaTypes name, for example LUA_TFUNCTION, in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBattleReport! Expect number or string, got + " + lua_type);
            }
            // Returning 1 hands Lua the single pushed EnumBattleReport.
            return 1;
        }
    }
}
