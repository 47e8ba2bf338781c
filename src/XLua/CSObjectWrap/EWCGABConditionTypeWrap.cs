/*
 * Lets Lua scripts use EWCGABConditionType values. __Register fills a per-state class table with
 * the values and a converter. The converter, __CastFrom, maps a number by direct cast or a name by
 * exact comparison to an enum value that it pushes onto the Lua stack.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Binds NONE, TEAM_C_S, SPE_TEAM_C_S and AB_S_COMP under their own names; no instance members
    /// are exposed.
    /// </summary>
    public class EWCGABConditionTypeWrap {
        public EWCGABConditionTypeWrap() {
        }
        
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(EWCGABConditionType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(EWCGABConditionType), L, translator, null, null, null, null, null);
            // The 5 equals the four values below plus __CastFrom. The following calls use -4 to
            // reach the class table this call pushed.
            Utils.BeginClassRegister(typeof(EWCGABConditionType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "NONE", EWCGABConditionType.NONE);
            Utils.RegisterObject(L, translator, -4, "TEAM_C_S", EWCGABConditionType.TEAM_C_S);
            Utils.RegisterObject(L, translator, -4, "SPE_TEAM_C_S", EWCGABConditionType.SPE_TEAM_C_S);
            Utils.RegisterObject(L, translator, -4, "AB_S_COMP", EWCGABConditionType.AB_S_COMP);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(EWCGABConditionType), L, translator);
        }
        
        /// <summary>
        /// The attribute lets native Lua call this static method as a C function in AOT builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                // The number is cast without a range check, so an integer matching no member still
                // becomes an EWCGABConditionType value.
                translator.PushEWCGABConditionType(L, ((EWCGABConditionType)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Names are checked in declaration order, so "SPE_TEAM_C_S" matches on the third
                // comparison. "TEAM_C_S" is its own earlier check and does not match the longer
                // name.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
                    translator.PushEWCGABConditionType(L, EWCGABConditionType.NONE);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_C_S")) {
                    translator.PushEWCGABConditionType(L, EWCGABConditionType.TEAM_C_S);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "SPE_TEAM_C_S")) {
                    translator.PushEWCGABConditionType(L, EWCGABConditionType.SPE_TEAM_C_S);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "AB_S_COMP")) {
                    translator.PushEWCGABConditionType(L, EWCGABConditionType.AB_S_COMP);
                    return 1;
                }
                else {
                    // An unknown string raises a Lua error; luaL_error does not return here.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for EWCGABConditionType!");
                }
            }
            else {
                // Any other Lua type ends here, and the message names the type received.
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for EWCGABConditionType! Expect number or string, got + " + lts));
            }
        }
    }
}
