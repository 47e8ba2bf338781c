// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGBattle.BRIDAVEXSpecialHurtTipType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Registers SLGBattle.BRIDAVEXSpecialHurtTipType for Lua: five named values sit on the class
    /// table next to __CastFrom, and instances get no members of their own. __CastFrom converts
    /// argument 1, a number by direct cast or a string by exact name lookup, into the enum and
    /// pushes it with the type's dedicated translator push; any other input ends in a Lua error.
    /// </summary>
    public class SLGBattleBRIDAVEXSpecialHurtTipTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGBattle.BRIDAVEXSpecialHurtTipType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGBattle.BRIDAVEXSpecialHurtTipType), L, translator, null, null, null, null, null);
            // 6 is the five values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGBattle.BRIDAVEXSpecialHurtTipType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGBattle.BRIDAVEXSpecialHurtTipType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Skill", SLGBattle.BRIDAVEXSpecialHurtTipType.Skill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HEAL", SLGBattle.BRIDAVEXSpecialHurtTipType.HEAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BLEED", SLGBattle.BRIDAVEXSpecialHurtTipType.BLEED);
            // None and NONE are two separate members; both are registered and each is found only
            // by its own spelling.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGBattle.BRIDAVEXSpecialHurtTipType.NONE);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGBattle.BRIDAVEXSpecialHurtTipType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted: 42 is cast to the enum and pushed whether or not a
                // member carries that value.
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, (SLGBattle.BRIDAVEXSpecialHurtTipType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The chain compares the whole string exactly, so "none" and "None " with a
                // trailing space both fail and reach the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, SLGBattle.BRIDAVEXSpecialHurtTipType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Skill"))
                {
                    translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, SLGBattle.BRIDAVEXSpecialHurtTipType.Skill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HEAL"))
                {
                    translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, SLGBattle.BRIDAVEXSpecialHurtTipType.HEAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BLEED"))
                {
                    translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, SLGBattle.BRIDAVEXSpecialHurtTipType.BLEED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, SLGBattle.BRIDAVEXSpecialHurtTipType.NONE);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGBattle.BRIDAVEXSpecialHurtTipType!");
                }
            }
            else
            {
                // Covers nil, booleans, tables, userdata and functions; the message names the Lua
                // type received.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGBattle.BRIDAVEXSpecialHurtTipType! Expect number or string, got + " + lua_type);
            }
            // Exactly one value, the pushed enum, goes back to Lua.
            return 1;
        }
    }
}
