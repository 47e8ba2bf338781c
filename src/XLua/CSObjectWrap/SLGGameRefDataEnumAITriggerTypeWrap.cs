// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumAITriggerType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes SLGGame.RefData.EnumAITriggerType usable from Lua. __Register finds the
    /// ObjectTranslator for L, gives instances no members, and fills the class table with the
    /// twelve trigger values and __CastFrom. __CastFrom converts plain data into the enum: a number
    /// is cast directly, a string is matched against the twelve names one after another, and
    /// anything else raises a Lua error. Both halves list the same names, so the two must be edited
    /// together.
    /// </summary>
    public class SLGGameRefDataEnumAITriggerTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumAITriggerType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumAITriggerType), L, translator, null, null, null, null, null);
            // 13 equals twelve values plus __CastFrom; keep it equal to the entries registered
            // below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumAITriggerType), L, null, 13, 0, 0);
            // Registration order has no effect on lookup; each value is keyed by its own name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.RefData.EnumAITriggerType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELF_TRIGGER", SLGGame.RefData.EnumAITriggerType.SELF_TRIGGER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SET_AI_V", SLGGame.RefData.EnumAITriggerType.SET_AI_V);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHG_AI_VALUE", SLGGame.RefData.EnumAITriggerType.CHG_AI_VALUE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "START_TIMER", SLGGame.RefData.EnumAITriggerType.START_TIMER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "START_OP", SLGGame.RefData.EnumAITriggerType.START_OP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPECIAL", SLGGame.RefData.EnumAITriggerType.SPECIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELF_EFFECT", SLGGame.RefData.EnumAITriggerType.SELF_EFFECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PRINT", SLGGame.RefData.EnumAITriggerType.PRINT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHOW_NOTICE", SLGGame.RefData.EnumAITriggerType.SHOW_NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHOW_SINGLE_NOTICE", SLGGame.RefData.EnumAITriggerType.SHOW_SINGLE_NOTICE);
            // As with every value, SOUND_PLAY is reachable by name only because __CastFrom has a
            // matching branch for it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SOUND_PLAY", SLGGame.RefData.EnumAITriggerType.SOUND_PLAY);
            // __CastFrom sits on the class table, not on instances, so it is called on the type
            // itself.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumAITriggerType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers skip validation: passing 5 pushes (SLGGame.RefData.EnumAITriggerType)5,
                // and passing 99 is pushed just as readily, whether or not a member has that
                // value.
                translator.PushSLGGameRefDataEnumAITriggerType(L, (SLGGame.RefData.EnumAITriggerType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // A linear chain of exact, case-sensitive comparisons: "PRINT" is reached after
                // eight failed tests, and "print" fails all twelve and hits the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELF_TRIGGER"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SELF_TRIGGER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SET_AI_V"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SET_AI_V);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHG_AI_VALUE"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.CHG_AI_VALUE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "START_TIMER"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.START_TIMER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "START_OP"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.START_OP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SPECIAL"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SPECIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELF_EFFECT"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SELF_EFFECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PRINT"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.PRINT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SHOW_NOTICE"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SHOW_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SHOW_SINGLE_NOTICE"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SHOW_SINGLE_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SOUND_PLAY"))
                {
                    translator.PushSLGGameRefDataEnumAITriggerType(L, SLGGame.RefData.EnumAITriggerType.SOUND_PLAY);
                }
                else
                {
                    // A string that names no trigger type raises a Lua error naming the enum; NONE
                    // is not used as a fallback.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumAITriggerType!");
                }
            }
            else
            {
                // Types other than number and string are refused, and the message carries the Lua
                // type that arrived.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumAITriggerType! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed trigger type.
            return 1;
        }
    }
}
