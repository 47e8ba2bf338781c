/*
 * Exposes BRIDAVEXOperationBattleTagType to Lua. It uses the same three names as
 * BRIDAVEXBattleTagType but is a separate enum with its own class table and converter. __Register
 * publishes NONE, BIG and SMALL plus __CastFrom, and __CastFrom maps a number or a name to the
 * enum and pushes it through the ObjectTranslator for the calling state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXOperationBattleTagTypeWrap
    {
        public BRIDAVEXOperationBattleTagTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // Instance registration has no members, so a pushed value offers nothing but its enum
            // identity.
            Utils.BeginObjectRegister(typeof(BRIDAVEXOperationBattleTagType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXOperationBattleTagType), L, ol, null, null, null, null, null);
            // The 4 counts NONE, BIG, SMALL and __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXOperationBattleTagType), L, null, 4, 0, 0);
            // All entries go through slot -4, so nothing else may be pushed before
            // EndClassRegister.
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXOperationBattleTagType.NONE);
            // BIG is listed before SMALL here, the reverse of BRIDAVEXBattleTagType. The listing order
            // sets no values, because each number comes from the enum itself.
            Utils.RegisterObject(L, ol, -4, "BIG", BRIDAVEXOperationBattleTagType.BIG);
            Utils.RegisterObject(L, ol, -4, "SMALL", BRIDAVEXOperationBattleTagType.SMALL);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXOperationBattleTagType), L, ol);
        }

        /// <summary>
        /// Callback for native Lua that reads one argument and returns one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // A string argument such as "1" is handled as a name, not a number, because only the
            // Lua type is checked.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Integers are cast as they are. 3 becomes BRIDAVEXOperationBattleTagType 3 whether or
                // not a name maps to it.
                _ol.PushBRIDAVEXOperationBattleTagType(L, (BRIDAVEXOperationBattleTagType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // The name tests follow the same order as the registration list, and each match
                // returns right away.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXOperationBattleTagType(L, BRIDAVEXOperationBattleTagType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BIG"))
                {
                    _ol.PushBRIDAVEXOperationBattleTagType(L, BRIDAVEXOperationBattleTagType.BIG); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SMALL"))
                {
                    _ol.PushBRIDAVEXOperationBattleTagType(L, BRIDAVEXOperationBattleTagType.SMALL); return 1;
                }
                else
                {
                    // Any unlisted name raises a Lua error, for example "MEDIUM".
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXOperationBattleTagType!");
                }
            }
            else
            {
                // Tables, booleans, nil and a missing argument all reach this error.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXOperationBattleTagType! Expect number or string, got + " + type);
            }

            // Reached only after the number branch, reporting the one pushed value.
            return 1;
        }

    }
}
