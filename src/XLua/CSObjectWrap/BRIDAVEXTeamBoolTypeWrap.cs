/*
 * Carries BRIDAVEXTeamBoolType across the Lua boundary. Registration places three names,
 * IS_THERE_HERO_TB, IS_THERE_HERO_UP and IS_CITY_LVL_UP, and __CastFrom on a class table.
 * __CastFrom maps a Lua number or one of those names to the enum and pushes it through the
 * ObjectTranslator kept for the same Lua state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXTeamBoolTypeWrap
    {
        public BRIDAVEXTeamBoolTypeWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXTeamBoolType to Lua as named values plus a __CastFrom converter.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator is looked up from L, so this must be the state that later calls
            // __CastFrom.
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // No instance members are registered for these values.
            Utils.BeginObjectRegister(typeof(BRIDAVEXTeamBoolType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXTeamBoolType), L, ol, null, null, null, null, null);
            // The 4 counts the three names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXTeamBoolType), L, null, 4, 0, 0);
            // There is no NONE entry here, so "NONE" is not a valid name for this type.
            Utils.RegisterObject(L, ol, -4, "IS_THERE_HERO_TB", BRIDAVEXTeamBoolType.IS_THERE_HERO_TB);
            Utils.RegisterObject(L, ol, -4, "IS_THERE_HERO_UP", BRIDAVEXTeamBoolType.IS_THERE_HERO_UP);
            Utils.RegisterObject(L, ol, -4, "IS_CITY_LVL_UP", BRIDAVEXTeamBoolType.IS_CITY_LVL_UP);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXTeamBoolType), L, ol);
        }

        /// <summary>
        /// Native Lua callback that takes one argument and returns one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // A numeric string like "0" is a string to lua_type, so it goes to the name checks and
            // fails.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // An integer with no matching name still converts, for example 42 gives
                // BRIDAVEXTeamBoolType 42.
                _ol.PushBRIDAVEXTeamBoolType(L, (BRIDAVEXTeamBoolType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // The names are checked in order, and a match pushes its value and returns
                // immediately.
                if (LuaAPI.xlua_is_eq_str(L, 1, "IS_THERE_HERO_TB"))
                {
                    _ol.PushBRIDAVEXTeamBoolType(L, BRIDAVEXTeamBoolType.IS_THERE_HERO_TB); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IS_THERE_HERO_UP"))
                {
                    _ol.PushBRIDAVEXTeamBoolType(L, BRIDAVEXTeamBoolType.IS_THERE_HERO_UP); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "IS_CITY_LVL_UP"))
                {
                    _ol.PushBRIDAVEXTeamBoolType(L, BRIDAVEXTeamBoolType.IS_CITY_LVL_UP); return 1;
                }
                else
                {
                    // Unlisted names, "NONE" among them, raise a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTeamBoolType!");
                }
            }
            else
            {
                // Any argument that is not a number or a string, nil included, ends here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTeamBoolType! Expect number or string, got + " + type);
            }

            // Reached only from the number branch, reporting one pushed value.
            return 1;
        }

    }
}
