/*
 * Bridges BRIDAVEXCurrency into Lua. __Register creates a class table holding NONE, GEM, CARD_COIN
 * and SILVER plus a __CastFrom function. __CastFrom inspects its first argument, maps a number or
 * a name to the enum, and pushes the result with the ObjectTranslator kept for the same Lua state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXCurrencyWrap
    {
        public BRIDAVEXCurrencyWrap()
        {
        }

        /// <summary>
        /// Builds the BRIDAVEXCurrency table that Lua sees: each name maps to its enum value, and
        /// __CastFrom turns a number or a name into one.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // Zero instance methods and accessors are registered, since a currency value is used
            // only as a plain enum in Lua.
            Utils.BeginObjectRegister(typeof(BRIDAVEXCurrency), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXCurrency), L, ol, null, null, null, null, null);
            // The 5 equals the four currency names plus __CastFrom; it must follow any change to
            // the list below.
            Utils.BeginClassRegister(typeof(BRIDAVEXCurrency), L, null, 5, 0, 0);
            // The -4 index refers to the table that BeginClassRegister set up, so these calls must
            // stay inside the Begin/End pair.
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXCurrency.NONE);
            Utils.RegisterObject(L, ol, -4, "GEM", BRIDAVEXCurrency.GEM);
            Utils.RegisterObject(L, ol, -4, "CARD_COIN", BRIDAVEXCurrency.CARD_COIN);
            Utils.RegisterObject(L, ol, -4, "SILVER", BRIDAVEXCurrency.SILVER);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXCurrency), L, ol);
        }

        /// <summary>
        /// Native callback: it reads one Lua argument and reports one return value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // The type test comes first, so a numeric string such as "3" is treated as a name and
            // rejected.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast as it is, so 99 comes back as an BRIDAVEXCurrency that matches
                // no name.
                _ol.PushBRIDAVEXCurrency(L, (BRIDAVEXCurrency)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Each name is compared in order, and the first match pushes its value and
                // returns.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXCurrency(L, BRIDAVEXCurrency.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GEM"))
                {
                    _ol.PushBRIDAVEXCurrency(L, BRIDAVEXCurrency.GEM); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CARD_COIN"))
                {
                    _ol.PushBRIDAVEXCurrency(L, BRIDAVEXCurrency.CARD_COIN); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SILVER"))
                {
                    _ol.PushBRIDAVEXCurrency(L, BRIDAVEXCurrency.SILVER); return 1;
                }
                else
                {
                    // For example, "GOLD" ends here with a Lua error, and nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXCurrency!");
                }
            }
            else
            {
                // Reached for nil, tables, booleans or no argument.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXCurrency! Expect number or string, got + " + type);
            }

            // Only the number branch gets here, and the 1 reports the pushed enum value.
            return 1;
        }

    }
}
