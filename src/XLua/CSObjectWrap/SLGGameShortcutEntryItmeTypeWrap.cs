// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.ShortcutEntryItmeType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameShortcutEntryItmeTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.ShortcutEntryItmeType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.ShortcutEntryItmeType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.ShortcutEntryItmeType), L, null, 10, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Team", SLGGame.ShortcutEntryItmeType.Team);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Solider", SLGGame.ShortcutEntryItmeType.Solider);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hospital", SLGGame.ShortcutEntryItmeType.Hospital);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Science", SLGGame.ShortcutEntryItmeType.Science);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Apparatus", SLGGame.ShortcutEntryItmeType.Apparatus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Astrology", SLGGame.ShortcutEntryItmeType.Astrology);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Altar", SLGGame.ShortcutEntryItmeType.Altar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Visit", SLGGame.ShortcutEntryItmeType.Visit);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guild", SLGGame.ShortcutEntryItmeType.Guild);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.ShortcutEntryItmeType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.ShortcutEntryItmeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Team"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Team);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Solider"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Solider);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hospital"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Hospital);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Science);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Apparatus"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Apparatus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Astrology"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Astrology);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Altar"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Altar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Visit"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Visit);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                {
                    translator.PushAny(L, SLGGame.ShortcutEntryItmeType.Guild);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ShortcutEntryItmeType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ShortcutEntryItmeType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
