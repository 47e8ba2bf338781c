// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MailSpecType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMailSpecTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MailSpecType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MailSpecType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MailSpecType), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildGroup", SLGGame.MailSpecType.GuildGroup);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MailSpecType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.MailSpecType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "GuildGroup"))
                {
                    translator.PushAny(L, SLGGame.MailSpecType.GuildGroup);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MailSpecType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MailSpecType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
