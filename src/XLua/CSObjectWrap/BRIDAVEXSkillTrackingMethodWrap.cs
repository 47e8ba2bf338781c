/*
 * Binds BRIDAVEXSkillTrackingMethod for Lua. __Register puts its three named values and a
 * __CastFrom converter into a class table for one Lua state. __CastFrom later reads the first Lua
 * argument and pushes the matching enum value, or raises a Lua error for anything it cannot
 * convert.
 */
using XLua;
using System;

namespace XLua.CSObjectWrap {
    using Utils = XLua.Utils;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
    
    /// <summary>
    /// Exposes BRIDAVEXSkillTrackingMethod to Lua as NONE, POSITION and DIRECTION plus __CastFrom.
    /// </summary>
    public class BRIDAVEXSkillTrackingMethodWrap {
        public BRIDAVEXSkillTrackingMethodWrap() {
        }
        
        /// <summary>
        /// Registers no instance members, then fills the class table with NONE, POSITION, DIRECTION
        /// and __CastFrom, which is why the class field count is 4.
        /// </summary>
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXSkillTrackingMethod), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXSkillTrackingMethod), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXSkillTrackingMethod), L, null, 4, 0, 0);
            // Index -4 is the class table left on the stack by BeginClassRegister. It stays valid
            // until EndClassRegister runs.
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXSkillTrackingMethod.NONE);
            Utils.RegisterObject(L, translator, -4, "POSITION", BRIDAVEXSkillTrackingMethod.POSITION);
            Utils.RegisterObject(L, translator, -4, "DIRECTION", BRIDAVEXSkillTrackingMethod.DIRECTION);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXSkillTrackingMethod), L, translator);
        }
        
        /// <summary>
        /// Converts its first Lua argument and returns 1 for the single value it pushes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CastFrom(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lts = LuaDLL.Lua.lua_type(L, 1);
            if ((lts == LuaTypes.LUA_TNUMBER)) {
                // No range check is made, so an integer with no declared member still becomes a
                // BRIDAVEXSkillTrackingMethod value.
                translator.PushBRIDAVEXSkillTrackingMethod(L, ((BRIDAVEXSkillTrackingMethod)(LuaDLL.Lua.xlua_tointeger(L, 1))));
                return 1;
            }
            else if ((lts == LuaTypes.LUA_TSTRING)) {
                // Names are tested in declaration order, so "DIRECTION" matches only on the third
                // comparison.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE")) {
                    translator.PushBRIDAVEXSkillTrackingMethod(L, BRIDAVEXSkillTrackingMethod.NONE);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "POSITION")) {
                    translator.PushBRIDAVEXSkillTrackingMethod(L, BRIDAVEXSkillTrackingMethod.POSITION);
                    return 1;
                }
                else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "DIRECTION")) {
                    translator.PushBRIDAVEXSkillTrackingMethod(L, BRIDAVEXSkillTrackingMethod.DIRECTION);
                    return 1;
                }
                else {
                    // Any other string raises a Lua error here, and luaL_error does not return to
                    // this method.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXSkillTrackingMethod!");
                }
            }
            else {
                // A nil or table argument, for example, ends here with the received Lua type in
                // the message.
                return LuaDLL.Lua.luaL_error(L, ("invalid lua type for BRIDAVEXSkillTrackingMethod! Expect number or string, got + " + lts));
            }
        }
    }
}
