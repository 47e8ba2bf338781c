// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.NoneGuildTogType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameNoneGuildTogTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.NoneGuildTogType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.NoneGuildTogType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.NoneGuildTogType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JoinGuild", SLGGame.NoneGuildTogType.JoinGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CreateGuild", SLGGame.NoneGuildTogType.CreateGuild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Invitation", SLGGame.NoneGuildTogType.Invitation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Application", SLGGame.NoneGuildTogType.Application);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.NoneGuildTogType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameNoneGuildTogType(L, (SLGGame.NoneGuildTogType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "JoinGuild"))
                {
                    translator.PushSLGGameNoneGuildTogType(L, SLGGame.NoneGuildTogType.JoinGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CreateGuild"))
                {
                    translator.PushSLGGameNoneGuildTogType(L, SLGGame.NoneGuildTogType.CreateGuild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Invitation"))
                {
                    translator.PushSLGGameNoneGuildTogType(L, SLGGame.NoneGuildTogType.Invitation);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Application"))
                {
                    translator.PushSLGGameNoneGuildTogType(L, SLGGame.NoneGuildTogType.Application);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.NoneGuildTogType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.NoneGuildTogType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
