// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.TeamType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Registers SLGGame.TeamType with Lua as a class table of six named values plus __CastFrom.
    /// __CastFrom converts a Lua number or one of those names into the enum and pushes it back.
    /// </summary>
    public class SLGGameTeamTypeWrap
    {
        /// <summary>
        /// Takes the Lua state to register into and uses the translator the pool holds for that
        /// state. Nothing is left for Lua to return.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // There are no instance methods or properties, hence the zero counts here and the null
            // arrays passed to EndObjectRegister.
            Utils.BeginObjectRegister(typeof(SLGGame.TeamType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.TeamType), L, translator, null, null, null, null, null);
            // The 7 counts the class fields registered below: six values plus __CastFrom. Adding a
            // team value means raising it to 8.
            Utils.BeginClassRegister(typeof(SLGGame.TeamType), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalTeamOne", SLGGame.TeamType.NormalTeamOne);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalTeamTwo", SLGGame.TeamType.NormalTeamTwo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalTeamThird", SLGGame.TeamType.NormalTeamThird);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalTeamFourth", SLGGame.TeamType.NormalTeamFourth);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArenaAttack", SLGGame.TeamType.ArenaAttack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArenaDefend", SLGGame.TeamType.ArenaDefend);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Finalises the class table. The RegisterObject and RegisterFunc calls above rely on
            // it still being open at CLS_IDX.
            Utils.EndClassRegister(typeof(SLGGame.TeamType), L, translator);
        }

        /// <summary>
        /// The callback attribute is what lets this static method be handed to native Lua as a
        /// lua_CSFunction in ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is looked at, and its Lua type picks the branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast directly with no range check. A value such as 99 produces a
                // TeamType holding 99 even if no name matches it.
                translator.PushSLGGameTeamType(L, (SLGGame.TeamType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared in order until one equals the argument. For example,
                // "ArenaDefend" is reached only after the five names before it fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NormalTeamOne"))
                {
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.NormalTeamOne);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NormalTeamTwo"))
                {
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.NormalTeamTwo);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NormalTeamThird"))
                {
                    // Whole strings are compared, so "NormalTeam" alone matches none of the four
                    // normal-team names and falls through to the error.
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.NormalTeamThird);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NormalTeamFourth"))
                {
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.NormalTeamFourth);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArenaAttack"))
                {
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.ArenaAttack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArenaDefend"))
                {
                    translator.PushSLGGameTeamType(L, SLGGame.TeamType.ArenaDefend);
                }
                else
                {
                    // An unknown name raises a Lua error instead of pushing a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.TeamType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string raises an error that reports
                // the LuaTypes member it saw, such as LUA_TNIL for a missing argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.TeamType! Expect number or string, got + " + lua_type);
            }
            // One result is returned: the TeamType pushed by the branch that matched.
            return 1;
        }
    }
}
