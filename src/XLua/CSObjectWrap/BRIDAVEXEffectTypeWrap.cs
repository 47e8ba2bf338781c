// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXEffectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Gives Lua eleven effect type values in the class table plus __CastFrom, which turns a number
    /// or name into one of them.
    /// </summary>
    public class BRIDAVEXEffectTypeWrap
    {
        /// <summary>
        /// Registration has two halves: the object side gets zero counts and null handlers, so
        /// values carry no Lua-callable members, and the class side receives the names and the cast
        /// function.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXEffectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXEffectType), L, translator, null, null, null, null, null);
            // 12 equals the class fields added below: eleven values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXEffectType), L, null, 12, 0, 0);
            // Each RegisterObject stores the value in the class table under the given string,
            // which is the key Lua code uses to read it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXEffectType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DMG", BRIDAVEXEffectType.DMG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HEAL", BRIDAVEXEffectType.HEAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ADD_SP", BRIDAVEXEffectType.ADD_SP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RMV_SP", BRIDAVEXEffectType.RMV_SP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ADD_BUF", BRIDAVEXEffectType.ADD_BUF);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAY_SFX", BRIDAVEXEffectType.PLAY_SFX);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INTERRUPT", BRIDAVEXEffectType.INTERRUPT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DISPEL", BRIDAVEXEffectType.DISPEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PURIFY", BRIDAVEXEffectType.PURIFY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DMG_HPPCT", BRIDAVEXEffectType.DMG_HPPCT);
            // __CastFrom sits in the same class table as the values, so Lua calls it on the type,
            // not on a value.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXEffectType), L, translator);
        }

        /// <summary>
        /// Reads argument 1 only and pushes exactly one BRIDAVEXEffectType, returning 1; every
        /// input that does not match ends in luaL_error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: a number such as -1 or 500 is cast and pushed even if
                // no named value has it.
                translator.PushBRIDAVEXEffectType(L, (BRIDAVEXEffectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The eleven names are checked in registration order, so "NONE" takes one
                // comparison and "DMG_HPPCT" takes eleven.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DMG"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.DMG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HEAL"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.HEAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ADD_SP"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.ADD_SP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RMV_SP"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.RMV_SP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ADD_BUF"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.ADD_BUF);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PLAY_SFX"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.PLAY_SFX);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INTERRUPT"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.INTERRUPT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DISPEL"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.DISPEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PURIFY"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.PURIFY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DMG_HPPCT"))
                {
                    translator.PushBRIDAVEXEffectType(L, BRIDAVEXEffectType.DMG_HPPCT);
                }
                else
                {
                    // Any string that is not one of the eleven names raises this error; luaL_error
                    // does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXEffectType!");
                }
            }
            else
            {
                // A boolean, nil, a table, or an enum value Lua already holds as userdata is
                // rejected here; only numbers and strings convert.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXEffectType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
