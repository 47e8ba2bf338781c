// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.WorldCityBattleType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Registers SLGGame.WorldCityBattleType with Lua as a class table of three named values plus
    /// __CastFrom, which turns a number or a name into the enum.
    /// </summary>
    public class SLGGameWorldCityBattleTypeWrap
    {
        /// <summary>
        /// Uses the translator the pool holds for state L and registers only class-level fields,
        /// because the enum has no instance members.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts here and null arrays on the next line mean no instance methods, getters,
            // setters or metamethods are added.
            Utils.BeginObjectRegister(typeof(SLGGame.WorldCityBattleType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.WorldCityBattleType), L, translator, null, null, null, null, null);
            // The 4 equals the class fields that follow: None, Fight, Truce and __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.WorldCityBattleType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.WorldCityBattleType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fight", SLGGame.WorldCityBattleType.Fight);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Truce", SLGGame.WorldCityBattleType.Truce);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Finalises the class table. The RegisterObject and RegisterFunc calls above must
            // precede it.
            Utils.EndClassRegister(typeof(SLGGame.WorldCityBattleType), L, translator);
        }

        /// <summary>
        /// Lets native Lua call this static method as a lua_CSFunction in ahead-of-time compiled
        /// builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the Lua type of argument 1 is used to choose how to convert.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast with no range check, so a value outside the three named ones
                // still produces a WorldCityBattleType carrying that integer.
                translator.PushSLGGameWorldCityBattleType(L, (SLGGame.WorldCityBattleType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is checked against each name in turn. For example, "Truce" is matched
                // on the third test, after "None" and "Fight" fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameWorldCityBattleType(L, SLGGame.WorldCityBattleType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fight"))
                {
                    translator.PushSLGGameWorldCityBattleType(L, SLGGame.WorldCityBattleType.Fight);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Truce"))
                {
                    translator.PushSLGGameWorldCityBattleType(L, SLGGame.WorldCityBattleType.Truce);
                }
                else
                {
                    // An unrecognised name raises a Lua error rather than returning a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.WorldCityBattleType!");
                }
            }
            else
            {
                // Any Lua type other than number or string, such as nil, raises an error that
                // names the type.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.WorldCityBattleType! Expect number or string, got + " + lua_type);
            }
            // Returns one value to Lua: the enum pushed by the matching branch.
            return 1;
        }
    }
}
