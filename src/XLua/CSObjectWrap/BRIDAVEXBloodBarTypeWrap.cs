// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXBloodBarType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXBloodBarTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXBloodBarType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXBloodBarType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXBloodBarType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXBloodBarType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HERO_BLOOD", BRIDAVEXBloodBarType.HERO_BLOOD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENEMY_HERO_BLOOD", BRIDAVEXBloodBarType.ENEMY_HERO_BLOOD);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXBloodBarType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushBRIDAVEXBloodBarType(L, (BRIDAVEXBloodBarType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXBloodBarType(L, BRIDAVEXBloodBarType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_BLOOD"))
                {
                    translator.PushBRIDAVEXBloodBarType(L, BRIDAVEXBloodBarType.HERO_BLOOD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENEMY_HERO_BLOOD"))
                {
                    translator.PushBRIDAVEXBloodBarType(L, BRIDAVEXBloodBarType.ENEMY_HERO_BLOOD);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBloodBarType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBloodBarType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
