/*
 * Makes the six HotfixFlag constants readable from Lua and lets scripts convert a number or a
 * constant name into a HotfixFlag. __Register sets up an instance registration with no members and
 * a class table that holds the constants and __CastFrom. __CastFrom reads only argument 1. Numbers
 * are cast directly and strings are matched against the six names; either way a single HotfixFlag
 * is pushed through the translator for that Lua state, and other inputs raise a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class XLuaHotfixFlagWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public XLuaHotfixFlagWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero methods, getters and setters: a HotfixFlag value in Lua exposes no members.
            Utils.BeginObjectRegister(typeof(HotfixFlag), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(HotfixFlag), L, translator, null, null,
                    null, null, null);
            Utils.BeginClassRegister(typeof(HotfixFlag), L, null, 8, 0, 0);
            // Each constant's key is its C# name. __CastFrom's string branch checks the same six
            // spellings, so both change together when a member is added or renamed.
            Utils.RegisterObject(L, translator, -4, "Stateless", HotfixFlag.Stateless);
            Utils.RegisterObject(L, translator, -4, "ValueTypeBoxing", HotfixFlag.ValueTypeBoxing);
            Utils.RegisterObject(L, translator, -4, "IgnoreProperty", HotfixFlag.IgnoreProperty);
            Utils.RegisterObject(L, translator, -4, "IgnoreNotPublic", HotfixFlag.IgnoreNotPublic);
            Utils.RegisterObject(L, translator, -4, "Inline", HotfixFlag.Inline);
            Utils.RegisterObject(L, translator, -4, "IntKey", HotfixFlag.IntKey);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(HotfixFlag), L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator is resolved from L on every call, so the result goes to the state
            // that called.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without checking it against the six names, so a number that
                // no single constant has still comes back as a HotfixFlag.
                translator.PushXLuaHotfixFlag(L, (HotfixFlag)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Comparisons run in registration order and stop at the first exact match;
                // "IntKey" is matched on the sixth.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Stateless") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.Stateless);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ValueTypeBoxing") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.ValueTypeBoxing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IgnoreProperty") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.IgnoreProperty);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IgnoreNotPublic") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.IgnoreNotPublic);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Inline") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.Inline);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IntKey") == true)
                {
                    translator.PushXLuaHotfixFlag(L, HotfixFlag.IntKey);
                }
                else
                {
                    // Unknown names, for example "Boxing", raise a Lua error rather than returning
                    // nil.
                    return LuaAPI.luaL_error(L, "invalid string for XLua.HotfixFlag!");
                }
            }
            else
            {
                // Reached for every non-number, non-string argument. The message names the
                // argument's LuaTypes value, such as LUA_TTABLE.
                return LuaAPI.luaL_error(L, "invalid lua type for XLua.HotfixFlag! Expect number or string, got + " + lua_type);
            }
            // One value, the pushed flag, is returned to Lua.
            return 1;
        }
    }
}
