/*
 * Registers BRIDAVEXHandleType for Lua. The class table holds ADD_PRODUCE, DEL_PRODUCE and
 * CREATE_UNIT along with __CastFrom, which converts a Lua number or one of those names into the
 * enum and pushes it through the state's ObjectTranslator.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXHandleTypeWrap
    {
        public BRIDAVEXHandleTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXHandleType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXHandleType), L, ol, null, null, null, null, null);
            // The 4 is the three names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXHandleType), L, null, 4, 0, 0);
            // Unlike most of these enums, there is no NONE entry, so the first registered name is
            // ADD_PRODUCE.
            Utils.RegisterObject(L, ol, -4, "ADD_PRODUCE", BRIDAVEXHandleType.ADD_PRODUCE);
            Utils.RegisterObject(L, ol, -4, "DEL_PRODUCE", BRIDAVEXHandleType.DEL_PRODUCE);
            Utils.RegisterObject(L, ol, -4, "CREATE_UNIT", BRIDAVEXHandleType.CREATE_UNIT);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXHandleType), L, ol);
        }

        /// <summary>
        /// Exposed to native Lua as a C function that returns one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // Only number and string arguments are accepted; any other Lua type errors below.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are not range-checked, so 7 becomes BRIDAVEXHandleType 7 even with no name
                // for it. This path falls through to the final return 1.
                _ol.PushBRIDAVEXHandleType(L, (BRIDAVEXHandleType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // There is no NONE branch, so the string "NONE" falls through to the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "ADD_PRODUCE"))
                {
                    _ol.PushBRIDAVEXHandleType(L, BRIDAVEXHandleType.ADD_PRODUCE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEL_PRODUCE"))
                {
                    _ol.PushBRIDAVEXHandleType(L, BRIDAVEXHandleType.DEL_PRODUCE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CREATE_UNIT"))
                {
                    _ol.PushBRIDAVEXHandleType(L, BRIDAVEXHandleType.CREATE_UNIT); return 1;
                }
                else
                {
                    // Raises a Lua error for an unmatched name, for example "NONE" or
                    // "UPDATE_UNIT".
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXHandleType!");
                }
            }
            else
            {
                // nil, a missing argument or a table ends here, and the message names the LuaTypes
                // value it got.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXHandleType! Expect number or string, got + " + type);
            }

            return 1;
        }

    }
}
