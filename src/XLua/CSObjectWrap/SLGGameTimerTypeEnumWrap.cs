// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.TimerTypeEnum and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes SLGGame.TimerTypeEnum available to Lua as a class table of its twenty-nine named
    /// values and a __CastFrom function. __CastFrom converts a number or an exact name into the
    /// enum.
    /// </summary>
    public class SLGGameTimerTypeEnumWrap
    {
        /// <summary>
        /// Looks up the translator for the given Lua state and registers only class-level fields,
        /// since the enum has no instance members to expose.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts here and the nulls on the next line leave the object side with no
            // methods, getters, setters or metamethods of its own.
            Utils.BeginObjectRegister(typeof(SLGGame.TimerTypeEnum), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.TimerTypeEnum), L, translator, null, null, null, null, null);
            // The 30 equals the class fields added below: twenty-nine values plus __CastFrom. Any
            // value added or removed must change this count as well.
            Utils.BeginClassRegister(typeof(SLGGame.TimerTypeEnum), L, null, 30, 0, 0);
            // Each value goes into the class table under the name given as the string. Lua code
            // must spell the key exactly as written here, including the mixed case of later names
            // such as Energy_Restore.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.TimerTypeEnum.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BLDG_UPGRADE", SLGGame.TimerTypeEnum.BLDG_UPGRADE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BARRACKS_RECRUIT", SLGGame.TimerTypeEnum.BARRACKS_RECRUIT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HOSPITAL_CURE", SLGGame.TimerTypeEnum.HOSPITAL_CURE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BLDG_BUILD", SLGGame.TimerTypeEnum.BLDG_BUILD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WORLD_RESOURCE_COLLECT", SLGGame.TimerTypeEnum.WORLD_RESOURCE_COLLECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GOLD_MINE_PRODUCE", SLGGame.TimerTypeEnum.GOLD_MINE_PRODUCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WOOD_PRODUCE", SLGGame.TimerTypeEnum.WOOD_PRODUCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "STONE_PRODUCE", SLGGame.TimerTypeEnum.STONE_PRODUCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IRON_PRODUCE", SLGGame.TimerTypeEnum.IRON_PRODUCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GRAIN_PRODUCE", SLGGame.TimerTypeEnum.GRAIN_PRODUCE);
            // From here on the names mix casing styles with the upper-case ones above. Each key
            // still has to be written exactly as registered.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Energy_Restore", SLGGame.TimerTypeEnum.Energy_Restore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WarToken_Restore", SLGGame.TimerTypeEnum.WarToken_Restore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HuntToken_Restore", SLGGame.TimerTypeEnum.HuntToken_Restore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityOpenShield", SLGGame.TimerTypeEnum.CityOpenShield);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ordnance_ApparatusUp", SLGGame.TimerTypeEnum.Ordnance_ApparatusUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Castle_Prosperity", SLGGame.TimerTypeEnum.Castle_Prosperity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Institute_Study", SLGGame.TimerTypeEnum.Institute_Study);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PetSchool_AstologyUp", SLGGame.TimerTypeEnum.PetSchool_AstologyUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityWall_CrystalStore", SLGGame.TimerTypeEnum.CityWall_CrystalStore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityWall_WallMHPStore", SLGGame.TimerTypeEnum.CityWall_WallMHPStore);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fight_Fanatic", SLGGame.TimerTypeEnum.Fight_Fanatic);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Item_Buff", SLGGame.TimerTypeEnum.Item_Buff);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EquipForging", SLGGame.TimerTypeEnum.EquipForging);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PubTask", SLGGame.TimerTypeEnum.PubTask);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MonthGiftReward", SLGGame.TimerTypeEnum.MonthGiftReward);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CastleLvGift", SLGGame.TimerTypeEnum.CastleLvGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CastleFire", SLGGame.TimerTypeEnum.CastleFire);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TriggerGift", SLGGame.TimerTypeEnum.TriggerGift);
            // __CastFrom goes into the same class table as the values, so it counts toward the 30
            // given to BeginClassRegister.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table. Every field aimed at CLS_IDX must be registered before this
            // call.
            Utils.EndClassRegister(typeof(SLGGame.TimerTypeEnum), L, translator);
        }

        /// <summary>
        /// The attribute lets native Lua invoke this static method as a lua_CSFunction in
        /// ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 decides the outcome. Any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no range check. An integer that no
                // name uses still comes back as a TimerTypeEnum carrying that integer.
                translator.PushSLGGameTimerTypeEnum(L, (SLGGame.TimerTypeEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string names are tested one after another in the same order they were
                // registered, and the first equal name wins. The scan is linear, so the cost grows
                // with how far down the list a name sits.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BLDG_UPGRADE"))
                {
                    // Whole strings are compared, so a shared prefix such as "BLDG" matches
                    // neither BLDG_UPGRADE nor BLDG_BUILD and ends in the error below.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.BLDG_UPGRADE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BARRACKS_RECRUIT"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.BARRACKS_RECRUIT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HOSPITAL_CURE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.HOSPITAL_CURE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BLDG_BUILD"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.BLDG_BUILD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WORLD_RESOURCE_COLLECT"))
                {
                    // Reached after five failed comparisons, because WORLD_RESOURCE_COLLECT is the
                    // sixth name in the chain.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.WORLD_RESOURCE_COLLECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GOLD_MINE_PRODUCE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.GOLD_MINE_PRODUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WOOD_PRODUCE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.WOOD_PRODUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STONE_PRODUCE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.STONE_PRODUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IRON_PRODUCE"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.IRON_PRODUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GRAIN_PRODUCE"))
                {
                    // The five resource-production names end here. GRAIN_PRODUCE is the eleventh
                    // name tested.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.GRAIN_PRODUCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Energy_Restore"))
                {
                    // Energy_Restore is the twelfth comparison, and the names from here on use
                    // mixed case.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Energy_Restore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarToken_Restore"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.WarToken_Restore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HuntToken_Restore"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.HuntToken_Restore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityOpenShield"))
                {
                    // CityOpenShield is matched only after fourteen names above it have failed.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.CityOpenShield);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ordnance_ApparatusUp"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Ordnance_ApparatusUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Castle_Prosperity"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Castle_Prosperity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Institute_Study"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Institute_Study);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PetSchool_AstologyUp"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.PetSchool_AstologyUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityWall_CrystalStore"))
                {
                    // The two CityWall names are told apart only by their full text.
                    // "CityWall_CrystalStore" is tested before "CityWall_WallMHPStore".
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.CityWall_CrystalStore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityWall_WallMHPStore"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.CityWall_WallMHPStore);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fight_Fanatic"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Fight_Fanatic);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Item_Buff"))
                {
                    // Item_Buff is the twenty-third name in the chain.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.Item_Buff);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EquipForging"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.EquipForging);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubTask"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.PubTask);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MonthGiftReward"))
                {
                    // MonthGiftReward is reached after twenty-five failed comparisons.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.MonthGiftReward);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CastleLvGift"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.CastleLvGift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CastleFire"))
                {
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.CastleFire);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TriggerGift"))
                {
                    // TriggerGift is last, so converting it takes all twenty-nine comparisons. A
                    // name added to the enum needs a branch like this one, or __CastFrom will
                    // reject it even though __Register exposes it.
                    translator.PushSLGGameTimerTypeEnum(L, SLGGame.TimerTypeEnum.TriggerGift);
                }
                else
                {
                    // A string that equals none of the twenty-nine names raises a Lua error here,
                    // and no value is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.TimerTypeEnum!");
                }
            }
            else
            {
                // Nil, booleans, tables and any other non-number, non-string argument are rejected
                // with an error that names the Lua type received.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.TimerTypeEnum! Expect number or string, got + " + lua_type);
            }
            // One value goes back to Lua: the TimerTypeEnum pushed by the number branch or by the
            // matching name.
            return 1;
        }
    }
}
