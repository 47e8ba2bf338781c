// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumTaskType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static class with no fields. __Register fills the Lua class table for
    /// SLGGame.RefData.EnumTaskType, and __CastFrom turns a Lua number or string into one of its
    /// values. Both take the Lua state as their only input and look the translator up from it on
    /// every call, so nothing here is tied to one Lua environment and the same code serves every
    /// state it is registered into.
    /// </summary>
    public class SLGGameRefDataEnumTaskTypeWrap
    {
        /// <summary>
        /// Registration runs in a fixed order. The object side is opened and closed with nothing on
        /// it, then the class side is opened, every named value is stored, __CastFrom is added, and
        /// the class side is closed. RegisterObject and RegisterFunc write into the table at
        /// Utils.CLS_IDX, which holds this class's table only between BeginClassRegister and
        /// EndClassRegister, so any new entry has to go inside that window.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Looks up the translator paired with this Lua state. It is handed to each
            // registration call below that places a C# value into Lua, and to both End calls.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four zero counts give enum values no metamethods, methods, getters or setters
            // from this wrap. They pair with the nulls passed to EndObjectRegister just after, so
            // adding an instance member would mean raising a count here and supplying the matching
            // function there, together.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumTaskType), L, translator, 0, 0, 0, 0);
            // Closes the object side straight away, with every hook null, before the class side is
            // opened, so the two registration phases never overlap and no indexers are defined for
            // values of this type.
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumTaskType), L, translator, null, null, null, null, null);
            // 65 is the number of class-side entries added before EndClassRegister: the 64 named
            // values plus the __CastFrom function. It is kept by hand, so a 65th value would make
            // it 66. The null creator gives Lua no constructor for the enum. The two zeros declare
            // no static getters or setters, which fits because each value is stored as a plain
            // field.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumTaskType), L, null, 65, 0, 0);
            // Each key string is spelled exactly like the member it stores, so Lua reads the value
            // as the field of that name through the CS table, e.g. EnumTaskType.None. Key and
            // member are separate text. A renamed member breaks the build at the member access,
            // but the Lua-facing key changes only if the string is edited too.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumTaskType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SingleBuildingUpgrade", SLGGame.RefData.EnumTaskType.SingleBuildingUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OrdnanceStudy", SLGGame.RefData.EnumTaskType.OrdnanceStudy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AstrologyStudy", SLGGame.RefData.EnumTaskType.AstrologyStudy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DevelopmentScience", SLGGame.RefData.EnumTaskType.DevelopmentScience);
            // PassLevel and the later PassLevelTimes are two separate keys. The class table
            // matches a key only as a whole string, so neither entry can shadow the other,
            // whatever their order.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PassLevel", SLGGame.RefData.EnumTaskType.PassLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SweepLevelTimes", SLGGame.RefData.EnumTaskType.SweepLevelTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MultipleBuildingsUpgrade", SLGGame.RefData.EnumTaskType.MultipleBuildingsUpgrade);
            // HeroGatherQuality is registered well before HeroGather. Order among these calls has
            // no effect on lookup, since each one becomes its own field of the class table.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroGatherQuality", SLGGame.RefData.EnumTaskType.HeroGatherQuality);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KillAssignWildMonsterTimes", SLGGame.RefData.EnumTaskType.KillAssignWildMonsterTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PassLevelTimes", SLGGame.RefData.EnumTaskType.PassLevelTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ResourceGather", SLGGame.RefData.EnumTaskType.ResourceGather);
            // GatherAssignWildResource and the later GatherAssignWildResourceFrequency share a
            // leading part but are separate fields. The same holds for the three keys ending in
            // WildMonsterTimes that are spread through the list.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAssignWildResource", SLGGame.RefData.EnumTaskType.GatherAssignWildResource);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroShopBuy", SLGGame.RefData.EnumTaskType.HeroShopBuy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RecruitSoldier", SLGGame.RefData.EnumTaskType.RecruitSoldier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RecruitMagicSoldier", SLGGame.RefData.EnumTaskType.RecruitMagicSoldier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DiamondDraw", SLGGame.RefData.EnumTaskType.DiamondDraw);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipmentQuality", SLGGame.RefData.EnumTaskType.EquipmentQuality);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TreasureQuality", SLGGame.RefData.EnumTaskType.TreasureQuality);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WearEquipment", SLGGame.RefData.EnumTaskType.WearEquipment);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroGather", SLGGame.RefData.EnumTaskType.HeroGather);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroUpgrade", SLGGame.RefData.EnumTaskType.HeroUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroRiseStar", SLGGame.RefData.EnumTaskType.HeroRiseStar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroRiseStage", SLGGame.RefData.EnumTaskType.HeroRiseStage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ForgeMaster", SLGGame.RefData.EnumTaskType.ForgeMaster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipmentResonanceLevel", SLGGame.RefData.EnumTaskType.EquipmentResonanceLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MosaicRune", SLGGame.RefData.EnumTaskType.MosaicRune);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KillWildMonsterTimes", SLGGame.RefData.EnumTaskType.KillWildMonsterTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AttackPlayerCity", SLGGame.RefData.EnumTaskType.AttackPlayerCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherWildResource", SLGGame.RefData.EnumTaskType.GatherWildResource);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherAssignWildResourceFrequency", SLGGame.RefData.EnumTaskType.GatherAssignWildResourceFrequency);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GatherCityResource", SLGGame.RefData.EnumTaskType.GatherCityResource);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CureSoldier", SLGGame.RefData.EnumTaskType.CureSoldier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CastleAppointment", SLGGame.RefData.EnumTaskType.CastleAppointment);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArenaChallenge", SLGGame.RefData.EnumTaskType.ArenaChallenge);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArenaRanking", SLGGame.RefData.EnumTaskType.ArenaRanking);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JoinLegion", SLGGame.RefData.EnumTaskType.JoinLegion);
            // PubTask, PubTaskFrequency and RefreshPubTask are three distinct keys. All three also
            // appear as exact strings in the __CastFrom chain, at the same positions as here.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubTask", SLGGame.RefData.EnumTaskType.PubTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubTaskFrequency", SLGGame.RefData.EnumTaskType.PubTaskFrequency);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RefreshPubTask", SLGGame.RefData.EnumTaskType.RefreshPubTask);
            // Legiondonate keeps its lower-case d in both the key and the member name. Lua must
            // use that exact spelling, because field lookup on the class table is case-sensitive.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Legiondonate", SLGGame.RefData.EnumTaskType.Legiondonate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HelpAccelerate", SLGGame.RefData.EnumTaskType.HelpAccelerate);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AttackCity", SLGGame.RefData.EnumTaskType.AttackCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EconomicsTalentUp", SLGGame.RefData.EnumTaskType.EconomicsTalentUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StrategyTalentUp", SLGGame.RefData.EnumTaskType.StrategyTalentUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MovedCity", SLGGame.RefData.EnumTaskType.MovedCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PowerfulMax", SLGGame.RefData.EnumTaskType.PowerfulMax);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EudallordBuff", SLGGame.RefData.EnumTaskType.EudallordBuff);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "StrengthMax", SLGGame.RefData.EnumTaskType.StrengthMax);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroLineUp", SLGGame.RefData.EnumTaskType.HeroLineUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GarrisonWall", SLGGame.RefData.EnumTaskType.GarrisonWall);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CheckBattlefieldReport", SLGGame.RefData.EnumTaskType.CheckBattlefieldReport);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UseArmisticeItem", SLGGame.RefData.EnumTaskType.UseArmisticeItem);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KillLevelWildMonsterTimes", SLGGame.RefData.EnumTaskType.KillLevelWildMonsterTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArbitrarilyOrdnanceStudy", SLGGame.RefData.EnumTaskType.ArbitrarilyOrdnanceStudy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArbitrarilyAstrologyStudy", SLGGame.RefData.EnumTaskType.ArbitrarilyAstrologyStudy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WearAstrology", SLGGame.RefData.EnumTaskType.WearAstrology);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnlockGround", SLGGame.RefData.EnumTaskType.UnlockGround);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpecialBuildingUpgrade", SLGGame.RefData.EnumTaskType.SpecialBuildingUpgrade);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RecruitAllSoldier", SLGGame.RefData.EnumTaskType.RecruitAllSoldier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VisitTimes", SLGGame.RefData.EnumTaskType.VisitTimes);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CaptureVillage", SLGGame.RefData.EnumTaskType.CaptureVillage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CaptureTown", SLGGame.RefData.EnumTaskType.CaptureTown);
            // FortifiedArmsToLevelTwo is the 64th and last value. Together with __CastFrom it
            // makes up the 65 entries declared to BeginClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FortifiedArmsToLevelTwo", SLGGame.RefData.EnumTaskType.FortifiedArmsToLevelTwo);
            // __CastFrom is stored on the class table beside the values. Its leading double
            // underscore keeps it apart from every value key, none of which starts that way.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class side opened by BeginClassRegister, with the same type and
            // translator. Every value and the cast function must already be in place, since
            // entries are written only while the class table is open.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumTaskType), L, translator);
        }

        /// <summary>
        /// Converts argument 1, a Lua number or the exact name of a value, into an EnumTaskType and
        /// leaves it as the single result. This is what Lua reaches through the __CastFrom field.
        /// The attribute marks the method as a native callback, so Lua can call it on ahead-of-time
        /// compiled platforms such as IL2CPP. It must stay static and keep the lua_CSFunction
        /// shape: a state pointer in, a result count out.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // The translator is looked up again for the calling state rather than kept from
            // __Register, since the callback can be entered from any state the wrap was registered
            // into.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the Lua type of the first argument decides the path, and any further arguments
            // are never read. lua_type reports the stored type, so the string "3" takes the string
            // path and fails there instead of becoming the value 3.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum, with no check against the named values.
                // Any integer Lua passes yields an EnumTaskType carrying that integer, including
                // one that matches no name. This path makes no string comparisons, unlike the
                // chain below.
                translator.PushSLGGameRefDataEnumTaskType(L, (SLGGame.RefData.EnumTaskType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    // Names are tried one after another, with exact, case-sensitive comparison
                    // against argument 1, and the first match pushes its value. None is tried
                    // first and costs a single comparison, while the name at position n costs n
                    // comparisons.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SingleBuildingUpgrade"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.SingleBuildingUpgrade);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OrdnanceStudy"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.OrdnanceStudy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AstrologyStudy"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.AstrologyStudy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DevelopmentScience"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.DevelopmentScience);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PassLevel"))
                {
                    // An argument of "PassLevelTimes" does not stop here, because the test is
                    // equality, not a prefix. It goes on to match the PassLevelTimes branch at the
                    // 11th comparison, while "PassLevel" itself is found at the 6th.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.PassLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SweepLevelTimes"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.SweepLevelTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MultipleBuildingsUpgrade"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.MultipleBuildingsUpgrade);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroGatherQuality"))
                {
                    // Matching is exact, so testing HeroGatherQuality before HeroGather has no
                    // effect on the result. The order of this chain affects only how many
                    // comparisons a given name costs, here 9.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroGatherQuality);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KillAssignWildMonsterTimes"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.KillAssignWildMonsterTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PassLevelTimes"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.PassLevelTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ResourceGather"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ResourceGather);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAssignWildResource"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.GatherAssignWildResource);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroShopBuy"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroShopBuy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecruitSoldier"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.RecruitSoldier);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecruitMagicSoldier"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.RecruitMagicSoldier);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DiamondDraw"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.DiamondDraw);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipmentQuality"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.EquipmentQuality);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TreasureQuality"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.TreasureQuality);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WearEquipment"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.WearEquipment);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroGather"))
                {
                    // HeroGather is the 21st name tried. A string in other casing, such as
                    // "herogather", fails every comparison and reaches the invalid-string error.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroGather);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroUpgrade"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroUpgrade);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroRiseStar"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroRiseStar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroRiseStage"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroRiseStage);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ForgeMaster"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ForgeMaster);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipmentResonanceLevel"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.EquipmentResonanceLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MosaicRune"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.MosaicRune);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KillWildMonsterTimes"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.KillWildMonsterTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AttackPlayerCity"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.AttackPlayerCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherWildResource"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.GatherWildResource);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherAssignWildResourceFrequency"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.GatherAssignWildResourceFrequency);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GatherCityResource"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.GatherCityResource);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CureSoldier"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.CureSoldier);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CastleAppointment"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.CastleAppointment);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArenaChallenge"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ArenaChallenge);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArenaRanking"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ArenaRanking);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "JoinLegion"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.JoinLegion);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubTask"))
                {
                    // PubTask matches only the bare string. "PubTaskFrequency" fails here and
                    // matches on the next test, at comparison 39.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.PubTask);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubTaskFrequency"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.PubTaskFrequency);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RefreshPubTask"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.RefreshPubTask);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Legiondonate"))
                {
                    // Legiondonate must arrive from Lua in exactly this casing. "LegionDonate"
                    // matches nothing and ends in the invalid-string error.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.Legiondonate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HelpAccelerate"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HelpAccelerate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AttackCity"))
                {
                    // AttackCity is reached only after AttackPlayerCity has been tested and
                    // rejected, at the 43rd comparison. The longer name never captures it, since
                    // equality is required.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.AttackCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EconomicsTalentUp"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.EconomicsTalentUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "StrategyTalentUp"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.StrategyTalentUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MovedCity"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.MovedCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PowerfulMax"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.PowerfulMax);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EudallordBuff"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.EudallordBuff);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "StrengthMax"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.StrengthMax);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroLineUp"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.HeroLineUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GarrisonWall"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.GarrisonWall);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CheckBattlefieldReport"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.CheckBattlefieldReport);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UseArmisticeItem"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.UseArmisticeItem);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KillLevelWildMonsterTimes"))
                {
                    // KillLevelWildMonsterTimes is the 54th name. The other two Kill names sit at
                    // positions 10 and 28, and each compares equal only to its own string.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.KillLevelWildMonsterTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArbitrarilyOrdnanceStudy"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ArbitrarilyOrdnanceStudy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArbitrarilyAstrologyStudy"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.ArbitrarilyAstrologyStudy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WearAstrology"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.WearAstrology);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UnlockGround"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.UnlockGround);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SpecialBuildingUpgrade"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.SpecialBuildingUpgrade);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecruitAllSoldier"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.RecruitAllSoldier);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VisitTimes"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.VisitTimes);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CaptureVillage"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.CaptureVillage);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CaptureTown"))
                {
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.CaptureTown);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FortifiedArmsToLevelTwo"))
                {
                    // This is the last name, so a call with "FortifiedArmsToLevelTwo" runs all 64
                    // comparisons before it pushes. Any name added to the enum needs a branch here
                    // as well as a RegisterObject call. Without the branch, Lua can read the field
                    // but cannot cast from its name.
                    translator.PushSLGGameRefDataEnumTaskType(L, SLGGame.RefData.EnumTaskType.FortifiedArmsToLevelTwo);
                }
                else
                {
                    // Reached when a string equals none of the 64 names, after every comparison
                    // has failed, including for the empty string. Returning luaL_error's result
                    // hands the error back to the Lua caller, and no enum value is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumTaskType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string lands here: nil, a boolean, a
                // table, or an EnumTaskType already passed as userdata. The message ends with the
                // name of the LuaTypes value, e.g. LUA_TNIL for an explicit nil.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumTaskType! Expect number or string, got + " + lua_type);
            }
            // Both successful paths push exactly one value, so the count returned to Lua is 1. The
            // error paths leave through their own return statements.
            return 1;
        }
    }
}
