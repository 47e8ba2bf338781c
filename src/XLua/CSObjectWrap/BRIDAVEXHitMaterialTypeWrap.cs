/*
 * Makes the BRIDAVEXHitMaterialType enum usable from Lua. __Register builds a class table with
 * each of the enum's 17 named values plus a __CastFrom function. __CastFrom turns a Lua number or
 * name string into an enum value and pushes it back onto the Lua stack. Registration runs once per
 * Lua state before scripts read these names; after that, __CastFrom runs whenever Lua calls it and
 * uses the translator bound to that same state.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Exposes BRIDAVEXHitMaterialType to Lua as a class table of named values plus a __CastFrom
    /// converter. The enum has no instance members to bind.
    /// </summary>
    public class BRIDAVEXHitMaterialTypeWrap {
        public BRIDAVEXHitMaterialTypeWrap() {
        }
        
        /// <summary>
        /// Builds the Lua side in a fixed order: first an empty object part, then the class part.
        /// The class part's Begin and End calls must bracket every RegisterObject and RegisterFunc
        /// call.
        /// </summary>
        public static void __Register(IntPtr L) {
            // Each Lua state has its own translator, so the values registered here belong only to
            // the state L that was passed in.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts here, and the nulls on the next line, mean no instance methods,
            // getters or setters are bound, because enum values carry none.
            Utils.BeginObjectRegister(typeof(BRIDAVEXHitMaterialType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXHitMaterialType), L, translator, null, null, null, null, null);
            // The 18 matches the 17 values registered below plus __CastFrom, and it stays in step
            // with them when a member is added.
            Utils.BeginClassRegister(typeof(BRIDAVEXHitMaterialType), L, null, 18, 0, 0);
            // Index -4 addresses the class table that BeginClassRegister left on the stack, so
            // these calls are valid only before EndClassRegister. For example, Lua reading NONE
            // gets BRIDAVEXHitMaterialType.NONE.
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXHitMaterialType.NONE);
            Utils.RegisterObject(L, translator, -4, "WOOD_HEAVY", BRIDAVEXHitMaterialType.WOOD_HEAVY);
            Utils.RegisterObject(L, translator, -4, "METAL_HEAVY", BRIDAVEXHitMaterialType.METAL_HEAVY);
            Utils.RegisterObject(L, translator, -4, "STONE_HEAVY", BRIDAVEXHitMaterialType.STONE_HEAVY);
            Utils.RegisterObject(L, translator, -4, "BODY_HEAVY", BRIDAVEXHitMaterialType.BODY_HEAVY);
            Utils.RegisterObject(L, translator, -4, "METALBLADE_HEAVY", BRIDAVEXHitMaterialType.METALBLADE_HEAVY);
            Utils.RegisterObject(L, translator, -4, "WOOD_LIGHT", BRIDAVEXHitMaterialType.WOOD_LIGHT);
            Utils.RegisterObject(L, translator, -4, "METAL_LIGHT", BRIDAVEXHitMaterialType.METAL_LIGHT);
            Utils.RegisterObject(L, translator, -4, "STONE_LIGHT", BRIDAVEXHitMaterialType.STONE_LIGHT);
            Utils.RegisterObject(L, translator, -4, "BODY_LIGHT", BRIDAVEXHitMaterialType.BODY_LIGHT);
            Utils.RegisterObject(L, translator, -4, "METALBLADE_LIGHT", BRIDAVEXHitMaterialType.METALBLADE_LIGHT);
            Utils.RegisterObject(L, translator, -4, "BOW_LIGHT", BRIDAVEXHitMaterialType.BOW_LIGHT);
            Utils.RegisterObject(L, translator, -4, "BOW_HEAVY", BRIDAVEXHitMaterialType.BOW_HEAVY);
            Utils.RegisterObject(L, translator, -4, "MAGIC_LIGHT", BRIDAVEXHitMaterialType.MAGIC_LIGHT);
            Utils.RegisterObject(L, translator, -4, "MAGIC_HEAVY", BRIDAVEXHitMaterialType.MAGIC_HEAVY);
            Utils.RegisterObject(L, translator, -4, "CLAW_LIGHT", BRIDAVEXHitMaterialType.CLAW_LIGHT);
            Utils.RegisterObject(L, translator, -4, "CLAW_HEAVY", BRIDAVEXHitMaterialType.CLAW_HEAVY);
            // Goes into the same class table as the names, so Lua reaches the converter the same
            // way it reaches the values.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            // Must come after every registration that targets index -4.
            Utils.EndClassRegister(typeof(BRIDAVEXHitMaterialType), L, translator);
        }
        
        /// <summary>
        /// The attribute lets AOT builds hand this static method to native Lua as a C function. It
        /// follows the lua_CSFunction contract: it reads its arguments from the stack and returns
        /// how many results it pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first Lua argument is inspected, and its Lua type chooses the branch below.
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            // Numbers are cast straight to the enum with no range check. So 3 yields the member
            // whose underlying value is 3, and an integer that matches no member yields an
            // undeclared value rather than an error.
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                translator.PushBRIDAVEXHitMaterialType(L, ((BRIDAVEXHitMaterialType)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                // One result, the enum value, is left on the Lua stack for the caller.
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Strings are compared against each declared name in declaration order, and the
                // first equal name wins. For example, "WOOD_LIGHT" fails six comparisons before it
                // matches on the seventh.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.NONE);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "WOOD_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.WOOD_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "METAL_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.METAL_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "STONE_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.STONE_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BODY_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.BODY_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "METALBLADE_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.METALBLADE_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "WOOD_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.WOOD_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "METAL_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.METAL_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "STONE_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.STONE_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BODY_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.BODY_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "METALBLADE_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.METALBLADE_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BOW_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.BOW_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BOW_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.BOW_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "MAGIC_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.MAGIC_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "MAGIC_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.MAGIC_HEAVY);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CLAW_LIGHT")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.CLAW_LIGHT);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CLAW_HEAVY")) {
                    translator.PushBRIDAVEXHitMaterialType(L, BRIDAVEXHitMaterialType.CLAW_HEAVY);
                    return 1;
                }
                else {
                    // Any string that is not one of the 17 names lands here. luaL_error raises a
                    // Lua error and does not return normally, so the return value only satisfies
                    // the int signature.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXHitMaterialType!");
                }
            }
            else {
                // Booleans, tables, nil and any other non-number, non-string value reach this
                // branch, and the message includes the Lua type that was received.
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for BRIDAVEXHitMaterialType! Expect number or string, got + " + lts));
            }
        }
    }
}
