/*
 * Exposes GarvaFen.BRIDAVEXPlatType and its seven platform values to Lua. __Register first builds
 * an empty instance side, then a class table holding the seven values and __CastFrom. __CastFrom
 * reads one argument and pushes one enum value for a number or an exactly matching name, and
 * raises a Lua error otherwise.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.BRIDAVEXPlatType: seven platform values and __CastFrom.
    /// </summary>
    public class GarvaFenBRIDAVEXPlatTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts here and null tables in EndObjectRegister mean BRIDAVEXPlatType values
            // get no per-instance methods, getters or setters.
            Utils.BeginObjectRegister(typeof(GarvaFen.BRIDAVEXPlatType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.BRIDAVEXPlatType), L, translator, null, null, null, null, null);

            // The 8 is the seven values plus __CastFrom. Adding a member to the enum means raising
            // this count and adding both a RegisterObject line and a string branch below.
            Utils.BeginClassRegister(typeof(GarvaFen.BRIDAVEXPlatType), L, null, 8, 0, 0);
            Utils.RegisterObject(L, translator, -4, "NONE", GarvaFen.BRIDAVEXPlatType.NONE);
            Utils.RegisterObject(L, translator, -4, "SELF", GarvaFen.BRIDAVEXPlatType.SELF);
            Utils.RegisterObject(L, translator, -4, "INTERNAL", GarvaFen.BRIDAVEXPlatType.INTERNAL);
            Utils.RegisterObject(L, translator, -4, "EXTERNAL_DEMO", GarvaFen.BRIDAVEXPlatType.EXTERNAL_DEMO);
            Utils.RegisterObject(L, translator, -4, "GOOGLE", GarvaFen.BRIDAVEXPlatType.GOOGLE);
            Utils.RegisterObject(L, translator, -4, "GOOGLE_SEA", GarvaFen.BRIDAVEXPlatType.GOOGLE_SEA);
            Utils.RegisterObject(L, translator, -4, "CN", GarvaFen.BRIDAVEXPlatType.CN);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.BRIDAVEXPlatType), L, translator);
        }

        /// <summary>
        /// The attribute lets native Lua code call this static method through a function pointer,
        /// which AOT targets require.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Unchecked cast: any integer becomes an BRIDAVEXPlatType, named or not.
                translator.PushGarvaFenBRIDAVEXPlatType(L, (GarvaFen.BRIDAVEXPlatType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Comparisons are whole-string, so "GOOGLE_SEA" never matches the earlier "GOOGLE"
                // branch despite sharing its prefix, and branch order does not change the result.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.NONE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELF"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.SELF);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INTERNAL"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.INTERNAL);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EXTERNAL_DEMO"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.EXTERNAL_DEMO);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GOOGLE"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.GOOGLE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GOOGLE_SEA"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.GOOGLE_SEA);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CN"))
                    translator.PushGarvaFenBRIDAVEXPlatType(L, GarvaFen.BRIDAVEXPlatType.CN);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.BRIDAVEXPlatType!");
            }
            else
            {
                // Reached for anything other than a number or a string, such as nil or a table;
                // the LuaTypes name is appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.BRIDAVEXPlatType! Expect number or string, got + " + luaType);
            }

            // One enum value is now on the stack, and it is the single return value.
            return 1;
        }
    }
}
