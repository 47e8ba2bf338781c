/*
 * Makes EWCGGUIDungeonType readable from Lua. __Register adds its six named values and a
 * __CastFrom converter to a class table for one Lua state. __CastFrom later turns the first Lua
 * argument into an enum value: it casts numbers directly and matches strings against the six
 * names, then pushes the result. Unknown strings and other Lua types raise a Lua error.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Binds RACE_TEST, PVE_TEST, QUALIFYING, PVP, PVE_AI_TEST and CUSTOM_BATTLE under their own
    /// names; no instance members are exposed.
    /// </summary>
    public class EWCGGUIDungeonTypeWrap {
        public EWCGGUIDungeonTypeWrap() {
        }
        
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(EWCGGUIDungeonType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(EWCGGUIDungeonType), L, translator, null, null, null, null, null);
            // The 7 equals the six values below plus __CastFrom. The -4 in the following calls is
            // the class table this call left on the stack.
            Utils.BeginClassRegister(typeof(EWCGGUIDungeonType), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, -4, "RACE_TEST", EWCGGUIDungeonType.RACE_TEST);
            Utils.RegisterObject(L, translator, -4, "PVE_TEST", EWCGGUIDungeonType.PVE_TEST);
            Utils.RegisterObject(L, translator, -4, "QUALIFYING", EWCGGUIDungeonType.QUALIFYING);
            Utils.RegisterObject(L, translator, -4, "PVP", EWCGGUIDungeonType.PVP);
            Utils.RegisterObject(L, translator, -4, "PVE_AI_TEST", EWCGGUIDungeonType.PVE_AI_TEST);
            Utils.RegisterObject(L, translator, -4, "CUSTOM_BATTLE", EWCGGUIDungeonType.CUSTOM_BATTLE);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(EWCGGUIDungeonType), L, translator);
        }
        
        /// <summary>
        /// Follows the lua_CSFunction contract: it reads argument 1 and returns the number of
        /// results it pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                // The number is cast with no range check, so an integer matching no member becomes
                // an undeclared value instead of raising an error.
                translator.PushEWCGGUIDungeonType(L, ((EWCGGUIDungeonType)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Names are tried in declaration order, so "CUSTOM_BATTLE" matches only after five
                // failed comparisons. A string like "PVE" equals neither "PVE_TEST" nor
                // "PVE_AI_TEST".
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "RACE_TEST")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.RACE_TEST);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PVE_TEST")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.PVE_TEST);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "QUALIFYING")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.QUALIFYING);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PVP")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.PVP);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PVE_AI_TEST")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.PVE_AI_TEST);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CUSTOM_BATTLE")) {
                    translator.PushEWCGGUIDungeonType(L, EWCGGUIDungeonType.CUSTOM_BATTLE);
                    return 1;
                }
                else {
                    // An unknown string raises a Lua error here, and luaL_error does not return to
                    // this method.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for EWCGGUIDungeonType!");
                }
            }
            else {
                // Booleans, tables, nil and other non-number, non-string values end here, with
                // their Lua type in the message.
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for EWCGGUIDungeonType! Expect number or string, got + " + lts));
            }
        }
    }
}
