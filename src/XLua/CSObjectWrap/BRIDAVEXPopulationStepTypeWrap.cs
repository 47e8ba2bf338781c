/*
 * Publishes BRIDAVEXPopulationStepType to Lua. The class table gets five named values, NONE,
 * LIGHT, MID, HEAVY and NO_REWARD, plus a __CastFrom function that turns a Lua number or one of
 * those names into the enum. Both paths obtain the ObjectTranslator for the given Lua state, which
 * pushes the enum values.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXPopulationStepTypeWrap
    {
        public BRIDAVEXPopulationStepTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and null arrays mean the enum values get no methods or properties in
            // Lua.
            Utils.BeginObjectRegister(typeof(BRIDAVEXPopulationStepType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXPopulationStepType), L, ol, null, null, null, null, null);
            // The 6 is the five step names plus __CastFrom; it must change along with the list
            // below.
            Utils.BeginClassRegister(typeof(BRIDAVEXPopulationStepType), L, null, 6, 0, 0);
            // All five values and the function are stored through the same -4 slot, between
            // BeginClassRegister and EndClassRegister.
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXPopulationStepType.NONE);
            Utils.RegisterObject(L, ol, -4, "LIGHT", BRIDAVEXPopulationStepType.LIGHT);
            Utils.RegisterObject(L, ol, -4, "MID", BRIDAVEXPopulationStepType.MID);
            Utils.RegisterObject(L, ol, -4, "HEAVY", BRIDAVEXPopulationStepType.HEAVY);
            Utils.RegisterObject(L, ol, -4, "NO_REWARD", BRIDAVEXPopulationStepType.NO_REWARD);
            // __CastFrom shares the class table with the values, so Lua calls it through the type
            // name.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXPopulationStepType), L, ol);
        }

        /// <summary>
        /// Native callback that reads argument 1 and returns one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // Only the Lua type picks the branch, so the string "2" is compared against the names
            // and rejected.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a check. For example, 10 yields BRIDAVEXPopulationStepType
                // 10 even though no name maps to it.
                _ol.PushBRIDAVEXPopulationStepType(L, (BRIDAVEXPopulationStepType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Five names are tried in order, and the first match pushes its value and returns
                // 1.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXPopulationStepType(L, BRIDAVEXPopulationStepType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LIGHT"))
                {
                    _ol.PushBRIDAVEXPopulationStepType(L, BRIDAVEXPopulationStepType.LIGHT); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MID"))
                {
                    _ol.PushBRIDAVEXPopulationStepType(L, BRIDAVEXPopulationStepType.MID); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HEAVY"))
                {
                    _ol.PushBRIDAVEXPopulationStepType(L, BRIDAVEXPopulationStepType.HEAVY); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NO_REWARD"))
                {
                    _ol.PushBRIDAVEXPopulationStepType(L, BRIDAVEXPopulationStepType.NO_REWARD); return 1;
                }
                else
                {
                    // An unknown string such as "EXTREME" raises a Lua error and pushes nothing.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXPopulationStepType!");
                }
            }
            else
            {
                // nil, tables, booleans or a missing argument raise this error, naming the
                // LuaTypes value.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXPopulationStepType! Expect number or string, got + " + type);
            }

            // Only the number branch reaches this line.
            return 1;
        }

    }
}
