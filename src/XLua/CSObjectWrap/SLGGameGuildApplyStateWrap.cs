// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.GuildApplyState and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameGuildApplyStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.GuildApplyState), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.GuildApplyState), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.GuildApplyState), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Apply", SLGGame.GuildApplyState.Apply);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Applyed", SLGGame.GuildApplyState.Applyed);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Join", SLGGame.GuildApplyState.Join);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.GuildApplyState), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.GuildApplyState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Apply"))
                {
                    translator.PushAny(L, SLGGame.GuildApplyState.Apply);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Applyed"))
                {
                    translator.PushAny(L, SLGGame.GuildApplyState.Applyed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Join"))
                {
                    translator.PushAny(L, SLGGame.GuildApplyState.Join);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildApplyState!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildApplyState! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
