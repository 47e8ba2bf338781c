// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.CreateNameType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameCreateNameTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.CreateNameType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.CreateNameType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.CreateNameType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RoleName", SLGGame.CreateNameType.RoleName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildName", SLGGame.CreateNameType.GuildName);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildCode", SLGGame.CreateNameType.GuildCode);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.CreateNameType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.CreateNameType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "RoleName"))
                {
                    translator.PushAny(L, SLGGame.CreateNameType.RoleName);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildName"))
                {
                    translator.PushAny(L, SLGGame.CreateNameType.GuildName);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildCode"))
                {
                    translator.PushAny(L, SLGGame.CreateNameType.GuildCode);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CreateNameType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CreateNameType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
