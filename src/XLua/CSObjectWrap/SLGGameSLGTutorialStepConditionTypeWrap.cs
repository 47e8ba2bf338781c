// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialStepConditionType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialStepConditionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialStepConditionType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialStepConditionType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialStepConditionType), L, null, 13, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialStepConditionType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COMMON", SLGGame.SLGTutorialStepConditionType.COMMON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHOW_WINDOW", SLGGame.SLGTutorialStepConditionType.SHOW_WINDOW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IN_STAGE_SCENE", SLGGame.SLGTutorialStepConditionType.IN_STAGE_SCENE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OUT_STAGE_SCENE", SLGGame.SLGTutorialStepConditionType.OUT_STAGE_SCENE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLE_RESULT", SLGGame.SLGTutorialStepConditionType.BATTLE_RESULT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_ARMY_SPEEDUP", SLGGame.SLGTutorialStepConditionType.EXIST_ARMY_SPEEDUP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_BUILDING_SPEEDUP", SLGGame.SLGTutorialStepConditionType.EXIST_BUILDING_SPEEDUP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_TEAM_HERO", SLGGame.SLGTutorialStepConditionType.EXIST_TEAM_HERO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_TEAM_HERO_NUM", SLGGame.SLGTutorialStepConditionType.GET_TEAM_HERO_NUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_ADVENTURE_CHAPTER", SLGGame.SLGTutorialStepConditionType.GET_ADVENTURE_CHAPTER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_GUIDETASK_REWARD", SLGGame.SLGTutorialStepConditionType.GET_GUIDETASK_REWARD);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialStepConditionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGTutorialStepConditionType(L, (SLGGame.SLGTutorialStepConditionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "COMMON"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.COMMON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SHOW_WINDOW"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.SHOW_WINDOW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IN_STAGE_SCENE"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.IN_STAGE_SCENE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OUT_STAGE_SCENE"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.OUT_STAGE_SCENE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLE_RESULT"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.BATTLE_RESULT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_ARMY_SPEEDUP"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.EXIST_ARMY_SPEEDUP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_BUILDING_SPEEDUP"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.EXIST_BUILDING_SPEEDUP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_TEAM_HERO"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.EXIST_TEAM_HERO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_TEAM_HERO_NUM"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.GET_TEAM_HERO_NUM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_ADVENTURE_CHAPTER"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.GET_ADVENTURE_CHAPTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_GUIDETASK_REWARD"))
                {
                    translator.PushSLGGameSLGTutorialStepConditionType(L, SLGGame.SLGTutorialStepConditionType.GET_GUIDETASK_REWARD);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialStepConditionType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialStepConditionType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
