// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumPassiveEffectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumPassiveEffectType. Its 72 named values become fields of
    /// one class table, and __CastFrom converts a Lua number or name into the enum. The name list
    /// in __Register and the comparison chain in __CastFrom are two parallel lists. A value added
    /// to only one of them can be reached by field access but not by name conversion, or the other
    /// way round.
    /// </summary>
    public class SLGGameRefDataEnumPassiveEffectTypeWrap
    {
        /// <summary>
        /// Looks up the translator for L, writes an empty object section, then fills and closes the
        /// class table. The Begin/End pairs must stay matched and in this order, because each End
        /// call finishes the table that its Begin opened.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator belongs to this Lua state, so the values registered below are pushed
            // through the same translator that works with them later in this state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero, and the matching End call gets only nulls. An enum value
            // has no methods, getters, setters or metamethods of its own registered here, so the
            // object section stays empty.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumPassiveEffectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumPassiveEffectType), L, translator, null, null, null, null, null);
            // 73 is the class field count: the 72 values registered on the following lines plus
            // __CastFrom. Adding or removing a value means changing this number too. The null
            // creator leaves Lua with no constructor for the type.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumPassiveEffectType), L, null, 73, 0, 0);
            // RegisterObject pushes the enum value through the translator and stores it in the
            // class table (Utils.CLS_IDX) under the given string. Lua code reads
            // EnumPassiveEffectType.None and gets an enum object, not a plain integer.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumPassiveEffectType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RecrystalSpeed", SLGGame.RefData.EnumPassiveEffectType.RecrystalSpeed);
            // Key strings are used exactly as spelled, including
            // HospitalCureSoliderSpeedPercentPlus. The matching test in __CastFrom uses the same
            // spelling, so both must change together.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HospitalCureSoliderSpeedPercentPlus", SLGGame.RefData.EnumPassiveEffectType.HospitalCureSoliderSpeedPercentPlus);
            // WallDur here and ReWallDur at the end of the list are separate keys. Table lookup
            // uses the whole string, so neither shadows the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WallDur", SLGGame.RefData.EnumPassiveEffectType.WallDur);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Protection", SLGGame.RefData.EnumPassiveEffectType.Protection);
            // Protection and Protection_DontAttack are likewise distinct keys, even though one is
            // a prefix of the other.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Protection_DontAttack", SLGGame.RefData.EnumPassiveEffectType.Protection_DontAttack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCityVisitBuff", SLGGame.RefData.EnumPassiveEffectType.WorldCityVisitBuff);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WarFever", SLGGame.RefData.EnumPassiveEffectType.WarFever);
            // BulidSpeed is registered with this exact spelling. Lua code must use the same
            // spelling both as a field name and as a __CastFrom string.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BulidSpeed", SLGGame.RefData.EnumPassiveEffectType.BulidSpeed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MarchSpdAllBonusPer", SLGGame.RefData.EnumPassiveEffectType.MarchSpdAllBonusPer);
            // Hp values for five soldier families come first, in the order Archer, Dwarf, Raider,
            // Witch and Wing. Later groups reuse that order.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArcherSoldierHp", SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DwarfSoldierHp", SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RaiderSoldierHp", SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WitchSoldierHp", SLGGame.RefData.EnumPassiveEffectType.WitchSoldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingSoldierHp", SLGGame.RefData.EnumPassiveEffectType.WingSoldierHp);
            // MagAtk is registered for only two of the five families, Witch and Wing, so this
            // class table has no ArcherSoldierMagAtk, DwarfSoldierMagAtk or RaiderSoldierMagAtk
            // field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WitchSoldierMagAtk", SLGGame.RefData.EnumPassiveEffectType.WitchSoldierMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingSoldierMagAtk", SLGGame.RefData.EnumPassiveEffectType.WingSoldierMagAtk);
            // MagDef, and PhyDef starting at ArcherSoldierPhyDef, cover all five families. PhyAtk
            // starting at ArcherSoldierPhyAtk covers only Archer, Dwarf and Raider.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArcherSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DwarfSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RaiderSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WitchSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.WitchSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.WingSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArcherSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DwarfSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RaiderSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WitchSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.WitchSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WingSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.WingSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArcherSoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DwarfSoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RaiderSoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierPhyAtk);
            // The SR-prefixed group and then the LR-prefixed group each register the same five
            // stats, in the order PhyAtk, PhyDef, MagAtk, MagDef, Hp.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SRSoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.SRSoldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SRSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.SRSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SRSoldierMagAtk", SLGGame.RefData.EnumPassiveEffectType.SRSoldierMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SRSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.SRSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SRSoldierHp", SLGGame.RefData.EnumPassiveEffectType.SRSoldierHp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LRSoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.LRSoldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LRSoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.LRSoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LRSoldierMagAtk", SLGGame.RefData.EnumPassiveEffectType.LRSoldierMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LRSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.LRSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LRSoldierHp", SLGGame.RefData.EnumPassiveEffectType.LRSoldierHp);
            // The unprefixed keys from SoldierPhyAtk through SoldierHp sit alongside the family
            // and SR/LR keys without conflict, because each key is a distinct whole string.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierPhyAtk", SLGGame.RefData.EnumPassiveEffectType.SoldierPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierPhyDef", SLGGame.RefData.EnumPassiveEffectType.SoldierPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierMagAtk", SLGGame.RefData.EnumPassiveEffectType.SoldierMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.SoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierHp", SLGGame.RefData.EnumPassiveEffectType.SoldierHp);
            // Hero values cover PhyAtk, PhyDef, MagAtk and MagDef; no HeroHp value is registered.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroPhyAtk", SLGGame.RefData.EnumPassiveEffectType.HeroPhyAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroPhyDef", SLGGame.RefData.EnumPassiveEffectType.HeroPhyDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroMagAtk", SLGGame.RefData.EnumPassiveEffectType.HeroMagAtk);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroMagDef", SLGGame.RefData.EnumPassiveEffectType.HeroMagDef);
            // Registration order has no effect on lookup by name. It is mirrored by the test order
            // in __CastFrom, which lets the two lists be compared line by line.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Strength", SLGGame.RefData.EnumPassiveEffectType.Strength);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Intellect", SLGGame.RefData.EnumPassiveEffectType.Intellect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Physique", SLGGame.RefData.EnumPassiveEffectType.Physique);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Troops", SLGGame.RefData.EnumPassiveEffectType.Troops);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DodgeValue", SLGGame.RefData.EnumPassiveEffectType.DodgeValue);
            // PercisionValue is spelled this way both here and in __CastFrom, and a differently
            // spelled string will not convert.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PercisionValue", SLGGame.RefData.EnumPassiveEffectType.PercisionValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CritValue", SLGGame.RefData.EnumPassiveEffectType.CritValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CritResistValue", SLGGame.RefData.EnumPassiveEffectType.CritResistValue);
            // Five Bounus/Reduction pairs follow (FinalDmg, PhysDmg, MagicDmg, NormalAtkDmg,
            // SkillDmg), and each key is spelled with Bounus.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FinalDmgBounus", SLGGame.RefData.EnumPassiveEffectType.FinalDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FinalDmgReduction", SLGGame.RefData.EnumPassiveEffectType.FinalDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PhysDmgBounus", SLGGame.RefData.EnumPassiveEffectType.PhysDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PhysDmgReduction", SLGGame.RefData.EnumPassiveEffectType.PhysDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicDmgBounus", SLGGame.RefData.EnumPassiveEffectType.MagicDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicDmgReduction", SLGGame.RefData.EnumPassiveEffectType.MagicDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalAtkDmgBounus", SLGGame.RefData.EnumPassiveEffectType.NormalAtkDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalAtkDmgReduction", SLGGame.RefData.EnumPassiveEffectType.NormalAtkDmgReduction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SkillDmgBounus", SLGGame.RefData.EnumPassiveEffectType.SkillDmgBounus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SkillDmgReduction", SLGGame.RefData.EnumPassiveEffectType.SkillDmgReduction);
            // CommonSoldierMagDef stands apart from the SoldierMagDef key above; both are
            // registered as separately named members.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CommonSoldierMagDef", SLGGame.RefData.EnumPassiveEffectType.CommonSoldierMagDef);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EnergyLimit", SLGGame.RefData.EnumPassiveEffectType.EnergyLimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WarTokenLimit", SLGGame.RefData.EnumPassiveEffectType.WarTokenLimit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HuntTokenLimit", SLGGame.RefData.EnumPassiveEffectType.HuntTokenLimit);
            // ReWallDur is the 72nd and last value, and it is also the last test in the __CastFrom
            // chain.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReWallDur", SLGGame.RefData.EnumPassiveEffectType.ReWallDur);
            // __CastFrom goes into the same class table as a function, which is why the field
            // count is one more than the number of values.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // EndClassRegister closes the class table opened by BeginClassRegister, so it runs
            // after every RegisterObject and RegisterFunc call for this type.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumPassiveEffectType), L, translator);
        }

        /// <summary>
        /// Native callback, marked so the Lua runtime can call it in AOT builds such as IL2CPP. It
        /// inspects argument 1 only: numbers are cast, strings are matched against the 72 names,
        /// and any other Lua type raises an error. On success it returns 1 with one enum value
        /// pushed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Each call fetches the translator for the calling state rather than caching one, so
            // the method serves whichever Lua state invokes it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The branch is chosen by the raw Lua type, not by trying conversions. The string "5"
            // is LUA_TSTRING, so it goes to name matching, where it fails.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast to the enum with no check against the registered names. Any
                // integer, including one that no member uses, produces an EnumPassiveEffectType
                // value.
                translator.PushSLGGameRefDataEnumPassiveEffectType(L, (SLGGame.RefData.EnumPassiveEffectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string chain tests names one at a time, in registration order, and stops at
                // the first exact, case-sensitive match; "none" and " None" do not match.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    // Argument 1 stays below the pushed value. Returning 1 makes Lua take only the
                    // top value, so the leftover argument does not become a result.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RecrystalSpeed"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.RecrystalSpeed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HospitalCureSoliderSpeedPercentPlus"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HospitalCureSoliderSpeedPercentPlus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WallDur"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WallDur);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Protection"))
                {
                    // Exact comparison means only the whole string "Protection" stops here.
                    // "Protection_DontAttack" fails this test and matches on the next one.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Protection);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Protection_DontAttack"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Protection_DontAttack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCityVisitBuff"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WorldCityVisitBuff);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarFever"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WarFever);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BulidSpeed"))
                {
                    // Only the exact string "BulidSpeed" reaches this value.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.BulidSpeed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MarchSpdAllBonusPer"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.MarchSpdAllBonusPer);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArcherSoldierHp"))
                {
                    // ArcherSoldierHp and SoldierHp are tested separately, and SoldierHp is
                    // reached much later in the chain.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DwarfSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RaiderSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WitchSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WitchSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WingSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WingSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WitchSoldierMagAtk"))
                {
                    // As in __Register, MagAtk is matched only for Witch and Wing among the five
                    // families, so "ArcherSoldierMagAtk" falls through to the invalid-string
                    // error.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WitchSoldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WingSoldierMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WingSoldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArcherSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DwarfSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RaiderSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WitchSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WitchSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WingSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WingSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArcherSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DwarfSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RaiderSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WitchSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WitchSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WingSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WingSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArcherSoldierPhyAtk"))
                {
                    // PhyAtk tests cover only Archer, Dwarf and Raider, matching the registered
                    // fields.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.ArcherSoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DwarfSoldierPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.DwarfSoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RaiderSoldierPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.RaiderSoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SRSoldierPhyAtk"))
                {
                    // The SR and LR groups each match the same five stats, in the same order in
                    // which they were registered.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SRSoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SRSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SRSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SRSoldierMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SRSoldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SRSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SRSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SRSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SRSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LRSoldierPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.LRSoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LRSoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.LRSoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LRSoldierMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.LRSoldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LRSoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.LRSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LRSoldierHp"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.LRSoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SoldierPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SoldierPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SoldierPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SoldierPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SoldierMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SoldierMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SoldierMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SoldierHp"))
                {
                    // SoldierHp is the 45th name tested, so a string that reaches it has already
                    // failed 44 comparisons.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SoldierHp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroPhyAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HeroPhyAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroPhyDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HeroPhyDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroMagAtk"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HeroMagAtk);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroMagDef"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HeroMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Strength"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Strength);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Intellect"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Intellect);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Physique"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Physique);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Troops"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.Troops);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DodgeValue"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.DodgeValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PercisionValue"))
                {
                    // PercisionValue must arrive with this exact spelling to select this member.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.PercisionValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CritValue"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.CritValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CritResistValue"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.CritResistValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FinalDmgBounus"))
                {
                    // The damage pairs are matched by full strings, so "FinalDmgBounus" and
                    // "FinalDmgReduction" never collide despite sharing a prefix.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.FinalDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FinalDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.FinalDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PhysDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.PhysDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PhysDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.PhysDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.MagicDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.MagicDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NormalAtkDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.NormalAtkDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NormalAtkDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.NormalAtkDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SkillDmgBounus"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SkillDmgBounus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SkillDmgReduction"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.SkillDmgReduction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CommonSoldierMagDef"))
                {
                    // CommonSoldierMagDef is tested after SoldierMagDef. Because comparison uses
                    // the whole string, the earlier test never catches it.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.CommonSoldierMagDef);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EnergyLimit"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.EnergyLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarTokenLimit"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.WarTokenLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HuntTokenLimit"))
                {
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.HuntTokenLimit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ReWallDur"))
                {
                    // ReWallDur is the last of 72 tests, so it matches only after 71 failed
                    // comparisons. WallDur matched far earlier and is not confused with it.
                    translator.PushSLGGameRefDataEnumPassiveEffectType(L, SLGGame.RefData.EnumPassiveEffectType.ReWallDur);
                }
                else
                {
                    // Any string that equals none of the 72 names, including a numeric string,
                    // raises a Lua error naming the enum type.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumPassiveEffectType!");
                }
            }
            else
            {
                // Any other Lua type, such as nil, a boolean or a table, raises an error whose
                // message ends with the LuaTypes name of what was passed.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumPassiveEffectType! Expect number or string, got + " + lua_type);
            }
            // Every successful branch pushed exactly one value, so the function reports one result
            // to Lua.
            return 1;
        }
    }
}
