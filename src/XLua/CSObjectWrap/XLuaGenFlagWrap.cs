/*
 * Registers the GenFlag enum with a Lua state so scripts can read its No constant and call
 * __CastFrom. __Register creates an instance registration with no members and a class table
 * holding No and __CastFrom. __CastFrom turns argument 1, a number or the string "No", into a
 * GenFlag pushed back through the state's translator, and raises a Lua error for anything else.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class XLuaGenFlagWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public XLuaGenFlagWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // GenFlag values get no methods, getters or setters on the Lua side.
            Utils.BeginObjectRegister(typeof(GenFlag), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GenFlag), L, translator, null, null,
                    null, null, null);
            Utils.BeginClassRegister(typeof(GenFlag), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "No", GenFlag.No);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GenFlag), L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast as is, so numbers other than No's own value also yield a
                // GenFlag.
                translator.PushXLuaGenFlag(L, (GenFlag)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // "No" is the only accepted name, compared as a whole string.
                if (LuaAPI.xlua_is_eq_str(L, 1, "No") == true)
                {
                    translator.PushXLuaGenFlag(L, GenFlag.No);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for XLua.GenFlag!");
                }
            }
            else
            {
                // Every non-number, non-string argument ends here, and the message names its
                // LuaTypes value.
                return LuaAPI.luaL_error(L, "invalid lua type for XLua.GenFlag! Expect number or string, got + " + lua_type);
            }
            // One value, the pushed GenFlag, goes back to Lua.
            return 1;
        }
    }
}
