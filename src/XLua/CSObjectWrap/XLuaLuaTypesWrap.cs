/*
 * Makes the LuaTypes enum, the one LuaAPI.lua_type returns, available to Lua scripts as ten named
 * constants plus __CastFrom. __Register builds an instance registration with no members and a
 * class table holding the constants and the converter. __CastFrom reads argument 1, casts a number
 * or matches a name, and pushes the resulting LuaTypes through the calling state's translator. The
 * same enum also drives __CastFrom itself: lua_type classifies the argument as a LuaTypes value to
 * choose the branch.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class XLuaLuaTypesWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public XLuaLuaTypesWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // LuaTypes values get zero methods, getters and setters, so they carry no members in
            // Lua.
            Utils.BeginObjectRegister(typeof(LuaTypes), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(LuaTypes), L, translator, null, null,
                    null, null, null);
            // 11 equals the ten constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(LuaTypes), L, null, 11, 0, 0);
            // Keys match the C# member names, and the same ten spellings are the only strings
            // __CastFrom accepts.
            Utils.RegisterObject(L, translator, -4, "LUA_TNONE", LuaTypes.LUA_TNONE);
            Utils.RegisterObject(L, translator, -4, "LUA_TNIL", LuaTypes.LUA_TNIL);
            Utils.RegisterObject(L, translator, -4, "LUA_TNUMBER", LuaTypes.LUA_TNUMBER);
            Utils.RegisterObject(L, translator, -4, "LUA_TSTRING", LuaTypes.LUA_TSTRING);
            Utils.RegisterObject(L, translator, -4, "LUA_TBOOLEAN", LuaTypes.LUA_TBOOLEAN);
            Utils.RegisterObject(L, translator, -4, "LUA_TTABLE", LuaTypes.LUA_TTABLE);
            Utils.RegisterObject(L, translator, -4, "LUA_TFUNCTION", LuaTypes.LUA_TFUNCTION);
            Utils.RegisterObject(L, translator, -4, "LUA_TUSERDATA", LuaTypes.LUA_TUSERDATA);
            Utils.RegisterObject(L, translator, -4, "LUA_TTHREAD", LuaTypes.LUA_TTHREAD);
            Utils.RegisterObject(L, translator, -4, "LUA_TLIGHTUSERDATA", LuaTypes.LUA_TLIGHTUSERDATA);
            // Registered next to the constants, so scripts call it as a field of the class.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(LuaTypes), L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // lua_type does not coerce. A string such as "3" is typed LUA_TSTRING, not a number,
            // so it goes to name matching and fails there.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast as is, so a number outside the ten members still becomes a
                // LuaTypes value.
                translator.PushXLuaLuaTypes(L, (LuaTypes)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Ten exact comparisons run in order. "LUA_TLIGHTUSERDATA" is tried last, after
                // "LUA_TUSERDATA", and each test compares the whole string, so the two never
                // collide.
                if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TNONE") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TNONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TNIL") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TNIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TNUMBER") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TNUMBER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TSTRING") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TSTRING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TBOOLEAN") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TBOOLEAN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TTABLE") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TTABLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TFUNCTION") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TFUNCTION);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TUSERDATA") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TUSERDATA);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TTHREAD") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TTHREAD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LUA_TLIGHTUSERDATA") == true)
                {
                    translator.PushXLuaLuaTypes(L, LuaTypes.LUA_TLIGHTUSERDATA);
                }
                else
                {
                    // Any other string, for example "LUA_TINT", raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for XLua.LuaTypes!");
                }
            }
            else
            {
                // A boolean, table, nil or any other non-number, non-string type lands here, and
                // its own LuaTypes name, e.g. LUA_TNIL, is added to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for XLua.LuaTypes! Expect number or string, got + " + lua_type);
            }
            // One value, the pushed LuaTypes, is returned to Lua.
            return 1;
        }
    }
}
