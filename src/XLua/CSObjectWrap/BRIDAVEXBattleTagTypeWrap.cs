/*
 * Maps BRIDAVEXBattleTagType between Lua and C#. __Register publishes NONE, SMALL and BIG with a
 * __CastFrom function on a class table, and __CastFrom reads its first argument and pushes the
 * matching enum value back. Each method fetches the ObjectTranslator for the Lua state it is
 * given.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXBattleTagTypeWrap
    {
        public BRIDAVEXBattleTagTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXBattleTagType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXBattleTagType), L, ol, null, null, null, null, null);
            // The 4 counts the three names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXBattleTagType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXBattleTagType.NONE);
            Utils.RegisterObject(L, ol, -4, "SMALL", BRIDAVEXBattleTagType.SMALL);
            Utils.RegisterObject(L, ol, -4, "BIG", BRIDAVEXBattleTagType.BIG);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXBattleTagType), L, ol);
        }

        /// <summary>
        /// Callable from native Lua as a C function; it returns the number of values it left on the
        /// stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer converts, including values with no name, for example 5 gives
                // BRIDAVEXBattleTagType 5.
                _ol.PushBRIDAVEXBattleTagType(L, (BRIDAVEXBattleTagType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested in turn, and the first match returns at once, so exactly one
                // value is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXBattleTagType(L, BRIDAVEXBattleTagType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SMALL"))
                {
                    _ol.PushBRIDAVEXBattleTagType(L, BRIDAVEXBattleTagType.SMALL); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BIG"))
                {
                    _ol.PushBRIDAVEXBattleTagType(L, BRIDAVEXBattleTagType.BIG); return 1;
                }
                else
                {
                    // An unknown name such as "MEDIUM" raises a Lua error rather than pushing a
                    // default.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBattleTagType!");
                }
            }
            else
            {
                // Booleans, tables, nil or no argument at all end up in this branch.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBattleTagType! Expect number or string, got + " + type);
            }

            // Only the number branch reaches this line, and the 1 reports the one pushed value.
            return 1;
        }

    }
}
