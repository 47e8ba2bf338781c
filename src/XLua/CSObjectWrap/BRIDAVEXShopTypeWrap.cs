/*
 * Lets Lua scripts read BRIDAVEXShopType values by name once __Register has installed the class
 * table for a Lua state. __CastFrom then converts a Lua number or one of the three names into a
 * pushed enum value.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Exposes BRIDAVEXShopType to Lua as DAILY, GEM and RUNE plus __CastFrom.
    /// </summary>
    public class BRIDAVEXShopTypeWrap {
        public BRIDAVEXShopTypeWrap() {
        }
        
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXShopType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXShopType), L, translator, null, null, null, null, null);
            // The 4 matches the three values below plus __CastFrom. The -4 in the following calls
            // is the class table this call left on the stack.
            Utils.BeginClassRegister(typeof(BRIDAVEXShopType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "DAILY", BRIDAVEXShopType.DAILY);
            Utils.RegisterObject(L, translator, -4, "GEM", BRIDAVEXShopType.GEM);
            Utils.RegisterObject(L, translator, -4, "RUNE", BRIDAVEXShopType.RUNE);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXShopType), L, translator);
        }
        
        /// <summary>
        /// Marked so native Lua can call this static method as a C function in AOT builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read: a number goes to the cast, a string goes to the name
            // checks, and anything else goes to the type error.
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                // There is no range check, so any integer becomes an BRIDAVEXShopType value, declared
                // or not.
                translator.PushBRIDAVEXShopType(L, ((BRIDAVEXShopType)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                // Returning 1 tells Lua that one value, the enum, was pushed.
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Names are tried in declaration order, so "GEM" matches on the second comparison,
                // while a string such as "SHOP" matches none and falls through to the error.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "DAILY")) {
                    translator.PushBRIDAVEXShopType(L, BRIDAVEXShopType.DAILY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "GEM")) {
                    translator.PushBRIDAVEXShopType(L, BRIDAVEXShopType.GEM);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "RUNE")) {
                    translator.PushBRIDAVEXShopType(L, BRIDAVEXShopType.RUNE);
                    return 1;
                }
                else {
                    // luaL_error raises a Lua error in the calling script instead of returning to
                    // this method.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXShopType!");
                }
            }
            else {
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for BRIDAVEXShopType! Expect number or string, got + " + lts));
            }
        }
    }
}
