// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.StatisticsType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameStatisticsTypeWrap
    {
        /// <summary>
        /// Registers SLGGame.StatisticsType in two passes. The first is an object part with no
        /// members. The second is a class table holding nine named values and the __CastFrom
        /// converter.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts are zero because the enum exposes no methods, getters or setters to Lua.
            // For the same reason EndObjectRegister gets only nulls.
            Utils.BeginObjectRegister(typeof(SLGGame.StatisticsType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.StatisticsType), L, translator, null, null, null, null, null);
            // 10 is nine value entries plus the __CastFrom function. The number sizes the class
            // table, so it should follow the list below.
            Utils.BeginClassRegister(typeof(SLGGame.StatisticsType), L, null, 10, 0, 0);
            // Each name becomes a field of the class table, holding the value pushed through
            // translator. These calls only work after BeginClassRegister has set up Utils.CLS_IDX.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DPSTotal", SLGGame.StatisticsType.DPSTotal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DPSNormal", SLGGame.StatisticsType.DPSNormal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DPSSkill", SLGGame.StatisticsType.DPSSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CureShieldTotal", SLGGame.StatisticsType.CureShieldTotal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Cure", SLGGame.StatisticsType.Cure);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Shield", SLGGame.StatisticsType.Shield);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BeHurtTotal", SLGGame.StatisticsType.BeHurtTotal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BeHurtMagic", SLGGame.StatisticsType.BeHurtMagic);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BeHurtPhysics", SLGGame.StatisticsType.BeHurtPhysics);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table, so every RegisterObject and RegisterFunc call must come
            // before it.
            Utils.EndClassRegister(typeof(SLGGame.StatisticsType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // The translator is looked up on each call from L, because the static callback keeps
            // none of its own.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // A number is taken as the raw underlying value and a string is matched by name. Every
            // other Lua type is rejected.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Example: 3 gives (SLGGame.StatisticsType)3, whichever name, if any, has that
                // value. Numbers outside the named set pass through unchanged.
                translator.PushSLGGameStatisticsType(L, (SLGGame.StatisticsType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each test is an exact, case-sensitive comparison with the value's name. So
                // "dpstotal" falls through to the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "DPSTotal"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.DPSTotal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DPSNormal"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.DPSNormal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DPSSkill"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.DPSSkill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CureShieldTotal"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.CureShieldTotal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Cure"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.Cure);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Shield"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.Shield);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BeHurtTotal"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.BeHurtTotal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BeHurtMagic"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.BeHurtMagic);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BeHurtPhysics"))
                {
                    translator.PushSLGGameStatisticsType(L, SLGGame.StatisticsType.BeHurtPhysics);
                }
                else
                {
                    // Reached for any string that names none of the nine values. The Lua caller
                    // gets this error instead of a result.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.StatisticsType!");
                }
            }
            else
            {
                // Covers nil, booleans, tables, functions and userdata. The LuaTypes value that
                // was found is appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.StatisticsType! Expect number or string, got + " + lua_type);
            }
            // One result: the enum value pushed by whichever branch matched.
            return 1;
        }
    }
}
