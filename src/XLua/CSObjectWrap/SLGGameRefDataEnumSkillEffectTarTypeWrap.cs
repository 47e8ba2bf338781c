// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumSkillEffectTarType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumSkillEffectTarType, with six values and a __CastFrom
    /// converter. The values are Max and Min plus four MoreThan/LessThan Percent/Value members.
    /// </summary>
    public class SLGGameRefDataEnumSkillEffectTarTypeWrap
    {
        /// <summary>
        /// Registers the type's object and class metatables on L. The object side is empty, and the
        /// class side holds the six values and __CastFrom.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillEffectTarType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillEffectTarType), L, translator, null, null, null, null, null);
            // 7 counts the six RegisterObject calls and the one RegisterFunc below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillEffectTarType), L, null, 7, 0, 0);
            // Member names are registered verbatim, so Lua reads MoreThanPercent and the others
            // under the same names as in C#.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Max", SLGGame.RefData.EnumSkillEffectTarType.Max);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Min", SLGGame.RefData.EnumSkillEffectTarType.Min);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MoreThanPercent", SLGGame.RefData.EnumSkillEffectTarType.MoreThanPercent);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LessThanPercent", SLGGame.RefData.EnumSkillEffectTarType.LessThanPercent);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MoreThanValue", SLGGame.RefData.EnumSkillEffectTarType.MoreThanValue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LessThanValue", SLGGame.RefData.EnumSkillEffectTarType.LessThanValue);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillEffectTarType), L, translator);
        }

        /// <summary>
        /// Entry point for Lua. All input comes from stack slot 1, and the result goes back on the
        /// stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // The translator owns the push routine for this enum and is looked up from L on every
            // call.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast has no range check, so an integer outside the named members still
                // yields an EnumSkillEffectTarType.
                translator.PushSLGGameRefDataEnumSkillEffectTarType(L, (SLGGame.RefData.EnumSkillEffectTarType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The six names are compared one after another in the order registered.
                // "LessThanValue" is checked last, after five misses.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Max"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.Max);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Min"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.Min);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MoreThanPercent"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.MoreThanPercent);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LessThanPercent"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.LessThanPercent);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MoreThanValue"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.MoreThanValue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LessThanValue"))
                {
                    translator.PushSLGGameRefDataEnumSkillEffectTarType(L, SLGGame.RefData.EnumSkillEffectTarType.LessThanValue);
                }
                else
                {
                    // Any string outside the six names raises a Lua error, and nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillEffectTarType!");
                }
            }
            else
            {
                // Input that is neither a number nor a string ends here, with a Lua error naming
                // the LuaTypes value found.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillEffectTarType! Expect number or string, got + " + lua_type);
            }
            // One return value for Lua.
            return 1;
        }
    }
}
