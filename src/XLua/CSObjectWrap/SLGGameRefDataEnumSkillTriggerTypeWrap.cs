// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumSkillTriggerType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumSkillTriggerType, with the values BE_HIT_SUC, HIT_SUC
    /// and KILL and a __CastFrom converter.
    /// </summary>
    public class SLGGameRefDataEnumSkillTriggerTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillTriggerType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillTriggerType), L, translator, null, null, null, null, null);
            // 4 is the three trigger values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillTriggerType), L, null, 4, 0, 0);
            // Names keep their upper-case spelling from the enum, and __CastFrom matches the same
            // spellings.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BE_HIT_SUC", SLGGame.RefData.EnumSkillTriggerType.BE_HIT_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HIT_SUC", SLGGame.RefData.EnumSkillTriggerType.HIT_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "KILL", SLGGame.RefData.EnumSkillTriggerType.KILL);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillTriggerType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Reads only the type of argument 1 to pick a path: number, string or error.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // An integer is cast directly, with no check that it names a member.
                translator.PushSLGGameRefDataEnumSkillTriggerType(L, (SLGGame.RefData.EnumSkillTriggerType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // "BE_HIT_SUC" is tested before "HIT_SUC". Each test is an equality check against
                // the whole name, so "HIT_SUC" does not match inside the longer one.
                if (LuaAPI.xlua_is_eq_str(L, 1, "BE_HIT_SUC"))
                {
                    translator.PushSLGGameRefDataEnumSkillTriggerType(L, SLGGame.RefData.EnumSkillTriggerType.BE_HIT_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HIT_SUC"))
                {
                    translator.PushSLGGameRefDataEnumSkillTriggerType(L, SLGGame.RefData.EnumSkillTriggerType.HIT_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "KILL"))
                {
                    translator.PushSLGGameRefDataEnumSkillTriggerType(L, SLGGame.RefData.EnumSkillTriggerType.KILL);
                }
                else
                {
                    // Any other string raises a Lua error instead of returning a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillTriggerType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillTriggerType! Expect number or string, got + " + lua_type);
            }
            // One result is returned to Lua.
            return 1;
        }
    }
}
