// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.GuildApplyMode and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameGuildApplyModeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.GuildApplyMode), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.GuildApplyMode), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.GuildApplyMode), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Free", SLGGame.GuildApplyMode.Free);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.GuildApplyMode), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.GuildApplyMode)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Free"))
                {
                    translator.PushAny(L, SLGGame.GuildApplyMode.Free);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildApplyMode!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildApplyMode! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
