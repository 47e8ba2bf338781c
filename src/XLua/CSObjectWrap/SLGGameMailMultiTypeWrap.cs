// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MailMultiType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMailMultiTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MailMultiType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MailMultiType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MailMultiType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.MailMultiType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Null", SLGGame.MailMultiType.Null);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RevengeReport", SLGGame.MailMultiType.RevengeReport);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpiedOnReport", SLGGame.MailMultiType.SpiedOnReport);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MailMultiType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.MailMultiType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushAny(L, SLGGame.MailMultiType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Null"))
                {
                    translator.PushAny(L, SLGGame.MailMultiType.Null);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RevengeReport"))
                {
                    translator.PushAny(L, SLGGame.MailMultiType.RevengeReport);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SpiedOnReport"))
                {
                    translator.PushAny(L, SLGGame.MailMultiType.SpiedOnReport);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MailMultiType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MailMultiType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
