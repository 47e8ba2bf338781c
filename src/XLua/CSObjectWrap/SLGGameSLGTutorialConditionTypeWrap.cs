// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialConditionType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialConditionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialConditionType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialConditionType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialConditionType), L, null, 13, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialConditionType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FALSE", SLGGame.SLGTutorialConditionType.FALSE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAYER_LEVEL", SLGGame.SLGTutorialConditionType.PLAYER_LEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CASTLE_LEVEL", SLGGame.SLGTutorialConditionType.CASTLE_LEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_TUTORIAL_ID", SLGGame.SLGTutorialConditionType.DONE_TUTORIAL_ID);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "STAGE_SCENE", SLGGame.SLGTutorialConditionType.STAGE_SCENE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTER_LEVEL", SLGGame.SLGTutorialConditionType.ENTER_LEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTER_TASK", SLGGame.SLGTutorialConditionType.ENTER_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXIST_HERO_NUM", SLGGame.SLGTutorialConditionType.EXIST_HERO_NUM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_CHAPTER", SLGGame.SLGTutorialConditionType.GET_CHAPTER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GET_ADVENTURE_CHAPTER", SLGGame.SLGTutorialConditionType.GET_ADVENTURE_CHAPTER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COMMON", SLGGame.SLGTutorialConditionType.COMMON);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialConditionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGTutorialConditionType(L, (SLGGame.SLGTutorialConditionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FALSE"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.FALSE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PLAYER_LEVEL"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.PLAYER_LEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CASTLE_LEVEL"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.CASTLE_LEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE_TUTORIAL_ID"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.DONE_TUTORIAL_ID);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STAGE_SCENE"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.STAGE_SCENE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTER_LEVEL"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.ENTER_LEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTER_TASK"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.ENTER_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXIST_HERO_NUM"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.EXIST_HERO_NUM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_CHAPTER"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.GET_CHAPTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_ADVENTURE_CHAPTER"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.GET_ADVENTURE_CHAPTER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "COMMON"))
                {
                    translator.PushSLGGameSLGTutorialConditionType(L, SLGGame.SLGTutorialConditionType.COMMON);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialConditionType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialConditionType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
