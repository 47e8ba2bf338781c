// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.CheckNameResEnum and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameCheckNameResEnumWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.CheckNameResEnum), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.CheckNameResEnum), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.CheckNameResEnum), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sussess", SLGGame.CheckNameResEnum.Sussess);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NameLengthShort", SLGGame.CheckNameResEnum.NameLengthShort);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NameLengthLong", SLGGame.CheckNameResEnum.NameLengthLong);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NameWrongFormat", SLGGame.CheckNameResEnum.NameWrongFormat);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NameSensitive", SLGGame.CheckNameResEnum.NameSensitive);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.CheckNameResEnum), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.CheckNameResEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Sussess"))
                {
                    translator.PushAny(L, SLGGame.CheckNameResEnum.Sussess);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NameLengthShort"))
                {
                    translator.PushAny(L, SLGGame.CheckNameResEnum.NameLengthShort);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NameLengthLong"))
                {
                    translator.PushAny(L, SLGGame.CheckNameResEnum.NameLengthLong);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NameWrongFormat"))
                {
                    translator.PushAny(L, SLGGame.CheckNameResEnum.NameWrongFormat);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NameSensitive"))
                {
                    translator.PushAny(L, SLGGame.CheckNameResEnum.NameSensitive);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CheckNameResEnum!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CheckNameResEnum! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
