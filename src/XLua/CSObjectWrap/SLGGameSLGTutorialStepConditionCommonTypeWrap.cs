// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialStepConditionCommonType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialStepConditionCommonTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialStepConditionCommonType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialStepConditionCommonType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialStepConditionCommonType), L, null, 24, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialStepConditionCommonType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FIRST_KILLMONSTER_WINDORC", SLGGame.SLGTutorialStepConditionCommonType.FIRST_KILLMONSTER_WINDORC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_ASTROLOGY", SLGGame.SLGTutorialStepConditionCommonType.EXIST_ASTROLOGY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_APPARATUS", SLGGame.SLGTutorialStepConditionCommonType.EXIST_APPARATUS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_AUTOADDSOLDIER", SLGGame.SLGTutorialStepConditionCommonType.EXIST_AUTOADDSOLDIER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_RUNE", SLGGame.SLGTutorialStepConditionCommonType.EXIST_RUNE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_GREEN_HELMET", SLGGame.SLGTutorialStepConditionCommonType.EXIST_GREEN_HELMET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_GUILD", SLGGame.SLGTutorialStepConditionCommonType.EXIST_GUILD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLE_FIGHTING", SLGGame.SLGTutorialStepConditionCommonType.BATTLE_FIGHTING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ASTROLOGY_AVALIBLE", SLGGame.SLGTutorialStepConditionCommonType.ASTROLOGY_AVALIBLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IN_MAGICBARRACK_SOLIDERID", SLGGame.SLGTutorialStepConditionCommonType.IN_MAGICBARRACK_SOLIDERID);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_MERGE_MULTI", SLGGame.SLGTutorialStepConditionCommonType.EXIST_MERGE_MULTI);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_FARM", SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_FARM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_SAWMILL", SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_SAWMILL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_QUARRY", SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_QUARRY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_BARRACKS", SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_BARRACKS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_FARM_RESOURCE", SLGGame.SLGTutorialStepConditionCommonType.EXIST_FARM_RESOURCE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_NORMAL_DRAW", SLGGame.SLGTutorialStepConditionCommonType.EXIST_NORMAL_DRAW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_NORMAL_DRAW", SLGGame.SLGTutorialStepConditionCommonType.CLICK_NORMAL_DRAW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CLICK_PROTOL_DRAW", SLGGame.SLGTutorialStepConditionCommonType.CLICK_PROTOL_DRAW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HEROINFO_TABTYPE", SLGGame.SLGTutorialStepConditionCommonType.HEROINFO_TABTYPE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_CITYMAP_CLOUD", SLGGame.SLGTutorialStepConditionCommonType.EXIST_CITYMAP_CLOUD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ASTROLOGY_BEGIN", SLGGame.SLGTutorialStepConditionCommonType.ASTROLOGY_BEGIN);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialStepConditionCommonType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.SLGTutorialStepConditionCommonType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FIRST_KILLMONSTER_WINDORC"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.FIRST_KILLMONSTER_WINDORC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_ASTROLOGY"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_ASTROLOGY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_APPARATUS"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_APPARATUS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_AUTOADDSOLDIER"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_AUTOADDSOLDIER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_RUNE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_RUNE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_GREEN_HELMET"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_GREEN_HELMET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_GUILD"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_GUILD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLE_FIGHTING"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.BATTLE_FIGHTING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ASTROLOGY_AVALIBLE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.ASTROLOGY_AVALIBLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IN_MAGICBARRACK_SOLIDERID"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.IN_MAGICBARRACK_SOLIDERID);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_MERGE_MULTI"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_MERGE_MULTI);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_BUILDING_FARM"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_FARM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_BUILDING_SAWMILL"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_SAWMILL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_BUILDING_QUARRY"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_QUARRY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_BUILDING_BARRACKS"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CREATE_BUILDING_BARRACKS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_FARM_RESOURCE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_FARM_RESOURCE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_NORMAL_DRAW"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_NORMAL_DRAW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CLICK_NORMAL_DRAW"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CLICK_NORMAL_DRAW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CLICK_PROTOL_DRAW"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.CLICK_PROTOL_DRAW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HEROINFO_TABTYPE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.HEROINFO_TABTYPE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_CITYMAP_CLOUD"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.EXIST_CITYMAP_CLOUD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ASTROLOGY_BEGIN"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialStepConditionCommonType.ASTROLOGY_BEGIN);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialStepConditionCommonType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialStepConditionCommonType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
