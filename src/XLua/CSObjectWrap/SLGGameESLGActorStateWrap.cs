// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.ESLGActorState and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes the SLGGame.ESLGActorState values to Lua scripts. __Register gives instances an
    /// empty member set and places the nine states plus __CastFrom on the class table. __CastFrom
    /// is the conversion path back from plain Lua values, accepting either the numeric value or the
    /// exact state name at argument 1 and pushing the enum through PushSLGGameESLGActorState. Both
    /// methods look up the ObjectTranslator that belongs to L each time instead of keeping one.
    /// </summary>
    public class SLGGameESLGActorStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.ESLGActorState), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.ESLGActorState), L, translator, null, null, null, null, null);
            // 10 is the nine RegisterObject entries plus __CastFrom; the count has to move with
            // any added or removed state.
            Utils.BeginClassRegister(typeof(SLGGame.ESLGActorState), L, null, 10, 0, 0);
            // Names registered here must match the strings tested in __CastFrom for a state to
            // round-trip by name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IDLE", SLGGame.ESLGActorState.IDLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BIRTH", SLGGame.ESLGActorState.BIRTH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE", SLGGame.ESLGActorState.MOVE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RUN", SLGGame.ESLGActorState.RUN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ATTACK", SLGGame.ESLGActorState.ATTACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SKILL", SLGGame.ESLGActorState.SKILL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CONTROL", SLGGame.ESLGActorState.CONTROL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEATH", SLGGame.ESLGActorState.DEATH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VICTORY", SLGGame.ESLGActorState.VICTORY);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.ESLGActorState), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are not bounds-checked: a script passing 20 gets
                // (SLGGame.ESLGActorState)20 pushed whether or not a state has that value.
                translator.PushSLGGameESLGActorState(L, (SLGGame.ESLGActorState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Exact, case-sensitive matching in declaration order; "idle" does not match IDLE
                // and ends in the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "IDLE"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.IDLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BIRTH"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.BIRTH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.MOVE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RUN"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.RUN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ATTACK"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.ATTACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SKILL"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.SKILL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CONTROL"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.CONTROL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEATH"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.DEATH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VICTORY"))
                {
                    translator.PushSLGGameESLGActorState(L, SLGGame.ESLGActorState.VICTORY);
                }
                else
                {
                    // Unknown names raise a Lua error instead of falling back to IDLE or any
                    // default.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ESLGActorState!");
                }
            }
            else
            {
                // Rejects every type other than number and string, naming the received type in the
                // message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ESLGActorState! Expect number or string, got + " + lua_type);
            }
            // One result: the pushed state.
            return 1;
        }
    }
}
