// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialConditionCommonType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialConditionCommonTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialConditionCommonType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialConditionCommonType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialConditionCommonType), L, null, 24, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialConditionCommonType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FIRST_KILLMONSTER_WINDORC", SLGGame.SLGTutorialConditionCommonType.FIRST_KILLMONSTER_WINDORC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CREATE_MARKET", SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_MARKET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CREATE_MAGICMARKET", SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_MAGICMARKET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CREATE_BUILDING", SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_BUILDING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WEAR_EQUIP", SLGGame.SLGTutorialConditionCommonType.WEAR_EQUIP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_MERGE", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_MERGE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_ASTROLOGY", SLGGame.SLGTutorialConditionCommonType.EXIST_ASTROLOGY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_APPARATUS", SLGGame.SLGTutorialConditionCommonType.EXIST_APPARATUS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_AUTOADDSOLDIER", SLGGame.SLGTutorialConditionCommonType.EXIST_AUTOADDSOLDIER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_GREEN_HELMET", SLGGame.SLGTutorialConditionCommonType.EXIST_GREEN_HELMET);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_AVAILABLE", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_AVAILABLE_BACK", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE_BACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CHAPTER_BOX", SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_BOX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CHAPTER_BOX_LAST", SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_BOX_LAST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_CAPITAL", SLGGame.SLGTutorialConditionCommonType.UPGRADE_CAPITAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_CHAPTER_PERFECT", SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_PERFECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPGRADE_CRYSTAL", SLGGame.SLGTutorialConditionCommonType.UPGRADE_CRYSTAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_UPGRADE_SECOND", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_UPGRADE_SECOND);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_UPGRADESTAR", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_UPGRADESTAR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_RUNE", SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_RUNE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HIGH_ARMY", SLGGame.SLGTutorialConditionCommonType.EXIST_HIGH_ARMY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OPEN_BORDER_AREA", SLGGame.SLGTutorialConditionCommonType.OPEN_BORDER_AREA);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialConditionCommonType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.SLGTutorialConditionCommonType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FIRST_KILLMONSTER_WINDORC"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.FIRST_KILLMONSTER_WINDORC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CREATE_MARKET"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_MARKET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CREATE_MAGICMARKET"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_MAGICMARKET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CREATE_BUILDING"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CREATE_BUILDING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WEAR_EQUIP"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.WEAR_EQUIP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_MERGE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_MERGE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_ASTROLOGY"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_ASTROLOGY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_APPARATUS"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_APPARATUS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_AUTOADDSOLDIER"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_AUTOADDSOLDIER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_GREEN_HELMET"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_GREEN_HELMET);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_AVAILABLE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_AVAILABLE_BACK"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_AVAILABLE_BACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CHAPTER_BOX"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_BOX);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CHAPTER_BOX_LAST"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_BOX_LAST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_CAPITAL"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.UPGRADE_CAPITAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_CHAPTER_PERFECT"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.DONE_CHAPTER_PERFECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPGRADE_CRYSTAL"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.UPGRADE_CRYSTAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_UPGRADE_SECOND"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_UPGRADE_SECOND);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_UPGRADESTAR"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_UPGRADESTAR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_RUNE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HERO_RUNE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HIGH_ARMY"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.EXIST_HIGH_ARMY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OPEN_BORDER_AREA"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialConditionCommonType.OPEN_BORDER_AREA);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialConditionCommonType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialConditionCommonType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
