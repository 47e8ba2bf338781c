// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RewardBoxState and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRewardBoxStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RewardBoxState), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RewardBoxState), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.RewardBoxState), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WAIT_REACH", SLGGame.RewardBoxState.WAIT_REACH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WAIT_CLAIM", SLGGame.RewardBoxState.WAIT_CLAIM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNLOCK", SLGGame.RewardBoxState.UNLOCK);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RewardBoxState), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.RewardBoxState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "WAIT_REACH"))
                {
                    translator.PushAny(L, SLGGame.RewardBoxState.WAIT_REACH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WAIT_CLAIM"))
                {
                    translator.PushAny(L, SLGGame.RewardBoxState.WAIT_CLAIM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UNLOCK"))
                {
                    translator.PushAny(L, SLGGame.RewardBoxState.UNLOCK);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RewardBoxState!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RewardBoxState! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
