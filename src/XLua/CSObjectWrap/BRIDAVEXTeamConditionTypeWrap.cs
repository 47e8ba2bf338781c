/*
 * Gives Lua access to BRIDAVEXTeamConditionType. __Register installs a class table holding the
 * five named values and a __CastFrom function, and must run for a Lua state before scripts use
 * them. __CastFrom accepts a number, cast directly, or one of the five exact names, and pushes the
 * resulting enum value; any other input raises a Lua error.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Exposes BRIDAVEXTeamConditionType to Lua as five named values plus __CastFrom.
    /// </summary>
    public class BRIDAVEXTeamConditionTypeWrap {
        public BRIDAVEXTeamConditionTypeWrap() {
        }
        
        /// <summary>
        /// Leaves the object part empty, because an enum value exposes no instance members, and
        /// puts every binding into the class part.
        /// </summary>
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXTeamConditionType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXTeamConditionType), L, translator, null, null, null, null, null);
            // The 6 is the five values below plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXTeamConditionType), L, null, 6, 0, 0);
            // Each name is bound to the C# value of the same name, and Lua sees exactly these five
            // spellings. The -4 index is the class table that the previous call left on the stack.
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXTeamConditionType.NONE);
            Utils.RegisterObject(L, translator, -4, "TEAM_P_R", BRIDAVEXTeamConditionType.TEAM_P_R);
            Utils.RegisterObject(L, translator, -4, "TEAM_V_R", BRIDAVEXTeamConditionType.TEAM_V_R);
            Utils.RegisterObject(L, translator, -4, "TEAM_S_R", BRIDAVEXTeamConditionType.TEAM_S_R);
            Utils.RegisterObject(L, translator, -4, "TEAM_S_COMP", BRIDAVEXTeamConditionType.TEAM_S_COMP);
            // Registered last, before the class table is closed by EndClassRegister.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXTeamConditionType), L, translator);
        }
        
        /// <summary>
        /// Reads only the first Lua argument and pushes one enum value, returning 1; any failed
        /// conversion is raised as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                // Passing 2 gives the member whose underlying value is 2 if one is declared, and
                // otherwise an undeclared value, because the cast checks nothing.
                translator.PushBRIDAVEXTeamConditionType(L, ((BRIDAVEXTeamConditionType)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Comparisons run in declaration order, so "TEAM_S_COMP" is reached only after
                // four failed checks.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
                    translator.PushBRIDAVEXTeamConditionType(L, BRIDAVEXTeamConditionType.NONE);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_P_R")) {
                    translator.PushBRIDAVEXTeamConditionType(L, BRIDAVEXTeamConditionType.TEAM_P_R);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_V_R")) {
                    translator.PushBRIDAVEXTeamConditionType(L, BRIDAVEXTeamConditionType.TEAM_V_R);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_S_R")) {
                    translator.PushBRIDAVEXTeamConditionType(L, BRIDAVEXTeamConditionType.TEAM_S_R);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAM_S_COMP")) {
                    translator.PushBRIDAVEXTeamConditionType(L, BRIDAVEXTeamConditionType.TEAM_S_COMP);
                    return 1;
                }
                else {
                    // A string outside the five names ends here; luaL_error raises instead of
                    // returning.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXTeamConditionType!");
                }
            }
            else {
                // Non-number, non-string arguments end here, with their Lua type in the message.
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for BRIDAVEXTeamConditionType! Expect number or string, got + " + lts));
            }
        }
    }
}
