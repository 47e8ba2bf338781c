/*
 * Makes the BRIDAVEXStorageSizeType enum usable from Lua scripts. __Register builds the Lua-side
 * type for one state. It gives enum values an instance registration with no members, then fills
 * the class table with the five named constants and a __CastFrom function. When a script calls
 * __CastFrom, it reads argument 1 and turns a number or an exact constant name into the enum. It
 * pushes the result back through the translator found for the same state, and any other input
 * raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the BRIDAVEXStorageSizeType constants to Lua, plus __CastFrom to convert a number or a
    /// name back into the enum.
    /// </summary>
    public class BRIDAVEXStorageSizeTypeWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public BRIDAVEXStorageSizeTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Values of this enum get zero methods, getters and setters, so an enum value in Lua
            // exposes no members of its own.
            Utils.BeginObjectRegister(typeof(BRIDAVEXStorageSizeType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXStorageSizeType), L, translator, null, null,
                    null, null, null);
            // 6 equals the five constants plus __CastFrom registered below.
            Utils.BeginClassRegister(typeof(BRIDAVEXStorageSizeType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXStorageSizeType.NONE);
            Utils.RegisterObject(L, translator, -4, "STORAGE_SIZE_INTERNAL_TOTAL", BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_TOTAL);
            Utils.RegisterObject(L, translator, -4, "STORAGE_SIZE_INTERNAL_AVAILABLE", BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_AVAILABLE);
            Utils.RegisterObject(L, translator, -4, "STORAGE_SIZE_EXTERNAL_TOTAL", BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_TOTAL);
            Utils.RegisterObject(L, translator, -4, "STORAGE_SIZE_EXTERNAL_AVAILABLE", BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_AVAILABLE);
            // __CastFrom goes into the same table as the constants, so Lua reaches it as a field
            // of the class next to NONE and the others.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXStorageSizeType), L, translator);
        }
        /// <summary>
        /// Marks the method as a callback from native code, which ahead-of-time builds need in
        /// order to call a static C# method through a function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no range check: 2 gives whichever
                // constant has value 2, and a value with no name still passes.
                translator.PushBRIDAVEXStorageSizeType(L, (BRIDAVEXStorageSizeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one after another against the whole string, and the first match
                // is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE") == true)
                {
                    translator.PushBRIDAVEXStorageSizeType(L, BRIDAVEXStorageSizeType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STORAGE_SIZE_INTERNAL_TOTAL") == true)
                {
                    translator.PushBRIDAVEXStorageSizeType(L, BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_TOTAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STORAGE_SIZE_INTERNAL_AVAILABLE") == true)
                {
                    translator.PushBRIDAVEXStorageSizeType(L, BRIDAVEXStorageSizeType.STORAGE_SIZE_INTERNAL_AVAILABLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STORAGE_SIZE_EXTERNAL_TOTAL") == true)
                {
                    translator.PushBRIDAVEXStorageSizeType(L, BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_TOTAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STORAGE_SIZE_EXTERNAL_AVAILABLE") == true)
                {
                    translator.PushBRIDAVEXStorageSizeType(L, BRIDAVEXStorageSizeType.STORAGE_SIZE_EXTERNAL_AVAILABLE);
                }
                else
                {
                    // A string that is not one of the five names, such as "INTERNAL_TOTAL", is
                    // reported as a Lua error instead of a value.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXStorageSizeType!");
                }
            }
            else
            {
                // Any other argument type ends here, including nil or a missing argument
                // (LUA_TNONE). The message ends with that type's enum name, for example
                // LUA_TBOOLEAN for true.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXStorageSizeType! Expect number or string, got + " + lua_type);
            }
            // Exactly one value, the enum just pushed, is returned to Lua.
            return 1;
        }
    }
}
