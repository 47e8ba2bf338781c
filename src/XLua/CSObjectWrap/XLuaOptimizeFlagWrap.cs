/*
 * Registers OptimizeFlag with a Lua state, so scripts see Default and PackAsTable as class fields.
 * Scripts can also call __CastFrom to turn a number or either name into an OptimizeFlag.
 * __Register sets up the member-less instance side and the class table. __CastFrom converts
 * argument 1, pushes the result through the calling state's translator and returns it, or raises a
 * Lua error for other input.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class XLuaOptimizeFlagWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public XLuaOptimizeFlagWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // OptimizeFlag values expose no methods, getters or setters in Lua.
            Utils.BeginObjectRegister(typeof(OptimizeFlag), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(OptimizeFlag), L, translator, null, null,
                    null, null, null);
            // 3 equals the two constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(OptimizeFlag), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Default", OptimizeFlag.Default);
            Utils.RegisterObject(L, translator, -4, "PackAsTable", OptimizeFlag.PackAsTable);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(OptimizeFlag), L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a range check, so numbers other than the two
                // members' values also yield an OptimizeFlag.
                translator.PushXLuaOptimizeFlag(L, (OptimizeFlag)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only "Default" and "PackAsTable" are accepted, compared as whole strings.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Default") == true)
                {
                    translator.PushXLuaOptimizeFlag(L, OptimizeFlag.Default);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PackAsTable") == true)
                {
                    translator.PushXLuaOptimizeFlag(L, OptimizeFlag.PackAsTable);
                }
                else
                {
                    // A string such as "Pack" raises a Lua error instead of returning a value.
                    return LuaAPI.luaL_error(L, "invalid string for XLua.OptimizeFlag!");
                }
            }
            else
            {
                // Every non-number, non-string argument ends here, and the message names its
                // LuaTypes value.
                return LuaAPI.luaL_error(L, "invalid lua type for XLua.OptimizeFlag! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed flag, goes back to Lua.
            return 1;
        }
    }
}
