// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MailMainType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMailMainTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MailMainType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MailMainType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MailMainType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "System", SLGGame.MailMainType.System);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WarReport", SLGGame.MailMainType.WarReport);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Letter", SLGGame.MailMainType.Letter);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Collect", SLGGame.MailMainType.Collect);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MailMainType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameMailMainType(L, (SLGGame.MailMainType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "System"))
                {
                    translator.PushSLGGameMailMainType(L, SLGGame.MailMainType.System);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarReport"))
                {
                    translator.PushSLGGameMailMainType(L, SLGGame.MailMainType.WarReport);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Letter"))
                {
                    translator.PushSLGGameMailMainType(L, SLGGame.MailMainType.Letter);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Collect"))
                {
                    translator.PushSLGGameMailMainType(L, SLGGame.MailMainType.Collect);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MailMainType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MailMainType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
