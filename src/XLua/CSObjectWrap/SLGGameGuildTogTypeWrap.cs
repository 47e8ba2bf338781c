// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.GuildTogType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameGuildTogTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.GuildTogType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.GuildTogType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.GuildTogType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildInfo", SLGGame.GuildTogType.GuildInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildMember", SLGGame.GuildTogType.GuildMember);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildApply", SLGGame.GuildTogType.GuildApply);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildCity", SLGGame.GuildTogType.GuildCity);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.GuildTogType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameGuildTogType(L, (SLGGame.GuildTogType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "GuildInfo"))
                {
                    translator.PushSLGGameGuildTogType(L, SLGGame.GuildTogType.GuildInfo);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildMember"))
                {
                    translator.PushSLGGameGuildTogType(L, SLGGame.GuildTogType.GuildMember);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildApply"))
                {
                    translator.PushSLGGameGuildTogType(L, SLGGame.GuildTogType.GuildApply);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildCity"))
                {
                    translator.PushSLGGameGuildTogType(L, SLGGame.GuildTogType.GuildCity);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildTogType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildTogType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
