// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialEffectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialEffectTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialEffectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialEffectType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialEffectType), L, null, 20, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialEffectType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FIRST_ENTER_GAME", SLGGame.SLGTutorialEffectType.FIRST_ENTER_GAME);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FIRST_ENTER_BATTLE", SLGGame.SLGTutorialEffectType.FIRST_ENTER_BATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BEGIN_BATTLE", SLGGame.SLGTutorialEffectType.BEGIN_BATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MEET_BOSS", SLGGame.SLGTutorialEffectType.MEET_BOSS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KILL_BOSS", SLGGame.SLGTutorialEffectType.KILL_BOSS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTER_ADVENTURE", SLGGame.SLGTutorialEffectType.ENTER_ADVENTURE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTER_ADVENTURE_LEVEL", SLGGame.SLGTutorialEffectType.ENTER_ADVENTURE_LEVEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "END_ADVENTURE", SLGGame.SLGTutorialEffectType.END_ADVENTURE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLE_HIDE_FUNC", SLGGame.SLGTutorialEffectType.BATTLE_HIDE_FUNC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHOW_EFFECT", SLGGame.SLGTutorialEffectType.SHOW_EFFECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_FOCUS", SLGGame.SLGTutorialEffectType.MOVE_FOCUS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_FOCUS_BUILDING", SLGGame.SLGTutorialEffectType.MOVE_FOCUS_BUILDING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SWITCH_FOCUS_IMMEDIATELY", SLGGame.SLGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_DONE", SLGGame.SLGTutorialEffectType.TUTORIAL_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_NEXT", SLGGame.SLGTutorialEffectType.TUTORIAL_NEXT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HIDE_WINDOW", SLGGame.SLGTutorialEffectType.HIDE_WINDOW);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SWITCH_STAGE_SCENE", SLGGame.SLGTutorialEffectType.SWITCH_STAGE_SCENE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RECEIVE_PROTOCOL", SLGGame.SLGTutorialEffectType.RECEIVE_PROTOCOL);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialEffectType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGTutorialEffectType(L, (SLGGame.SLGTutorialEffectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FIRST_ENTER_GAME"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.FIRST_ENTER_GAME);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FIRST_ENTER_BATTLE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.FIRST_ENTER_BATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BEGIN_BATTLE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.BEGIN_BATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MEET_BOSS"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.MEET_BOSS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KILL_BOSS"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.KILL_BOSS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTER_ADVENTURE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.ENTER_ADVENTURE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTER_ADVENTURE_LEVEL"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.ENTER_ADVENTURE_LEVEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "END_ADVENTURE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.END_ADVENTURE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLE_HIDE_FUNC"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.BATTLE_HIDE_FUNC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SHOW_EFFECT"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.SHOW_EFFECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_FOCUS"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.MOVE_FOCUS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_FOCUS_BUILDING"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.MOVE_FOCUS_BUILDING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SWITCH_FOCUS_IMMEDIATELY"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_DONE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.TUTORIAL_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_NEXT"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.TUTORIAL_NEXT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HIDE_WINDOW"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.HIDE_WINDOW);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SWITCH_STAGE_SCENE"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.SWITCH_STAGE_SCENE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RECEIVE_PROTOCOL"))
                {
                    translator.PushSLGGameSLGTutorialEffectType(L, SLGGame.SLGTutorialEffectType.RECEIVE_PROTOCOL);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialEffectType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialEffectType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
