/*
 * Exposes the LuaGCOptions enum to Lua as its eight LUA_GC* constants and a __CastFrom converter.
 * __Register runs the object and class registration steps for the enum, filling the class table
 * with the constants and the converter. __CastFrom accepts either a number, which is cast
 * directly, or one of the eight constant names, which are compared exactly. It pushes the matching
 * LuaGCOptions through the translator tied to the calling state. Any other input raises a Lua
 * error, and a successful call returns one value.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class XLuaLuaGCOptionsWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public XLuaLuaGCOptionsWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // LuaGCOptions values get no methods, getters or setters in Lua.
            Utils.BeginObjectRegister(typeof(LuaGCOptions), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(LuaGCOptions), L, translator, null, null,
                    null, null, null);
            // 9 equals the eight constants plus __CastFrom registered below.
            Utils.BeginClassRegister(typeof(LuaGCOptions), L, null, 9, 0, 0);
            // The Lua-side keys use the same LUA_GC* spellings as the C# members, and these are
            // also the only strings __CastFrom accepts.
            Utils.RegisterObject(L, translator, -4, "LUA_GCSTOP", LuaGCOptions.LUA_GCSTOP);
            Utils.RegisterObject(L, translator, -4, "LUA_GCRESTART", LuaGCOptions.LUA_GCRESTART);
            Utils.RegisterObject(L, translator, -4, "LUA_GCCOLLECT", LuaGCOptions.LUA_GCCOLLECT);
            Utils.RegisterObject(L, translator, -4, "LUA_GCCOUNT", LuaGCOptions.LUA_GCCOUNT);
            Utils.RegisterObject(L, translator, -4, "LUA_GCCOUNTB", LuaGCOptions.LUA_GCCOUNTB);
            Utils.RegisterObject(L, translator, -4, "LUA_GCSTEP", LuaGCOptions.LUA_GCSTEP);
            Utils.RegisterObject(L, translator, -4, "LUA_GCSETPAUSE", LuaGCOptions.LUA_GCSETPAUSE);
            Utils.RegisterObject(L, translator, -4, "LUA_GCSETSTEPMUL", LuaGCOptions.LUA_GCSETSTEPMUL);
            // Placed in the same class table as the constants, so scripts reach it as a field of
            // the class.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(LuaGCOptions), L, translator);
        }
        /// <summary>
        /// Marks the method as a callback from native code, which ahead-of-time builds need in
        /// order to call a static C# method through a function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator is resolved from L on every call, so the pushed value goes to the
            // translator of the calling state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: a number that matches none of the eight members is
                // still pushed as a LuaGCOptions.
                translator.PushXLuaLuaGCOptions(L, (LuaGCOptions)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Eight exact comparisons run in order. "LUA_GCCOUNTB" cannot be taken for
                // "LUA_GCCOUNT", because each test compares the whole string.
                if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCSTOP") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCSTOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCRESTART") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCRESTART);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCCOLLECT") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCCOLLECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCCOUNT") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCCOUNT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCCOUNTB") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCCOUNTB);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCSTEP") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCSTEP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCSETPAUSE") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCSETPAUSE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_GCSETSTEPMUL") == true)
                {
                    translator.PushXLuaLuaGCOptions(L, LuaGCOptions.LUA_GCSETSTEPMUL);
                }
                else
                {
                    // A string outside the eight names, for example "LUA_GCGEN", raises a Lua
                    // error.
                    return LuaAPI.luaL_error(L, "invalid string for XLua.LuaGCOptions!");
                }
            }
            else
            {
                // Every non-number, non-string argument ends here, with its LuaTypes name appended
                // to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for XLua.LuaGCOptions! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed option, goes back to Lua.
            return 1;
        }
    }
}
