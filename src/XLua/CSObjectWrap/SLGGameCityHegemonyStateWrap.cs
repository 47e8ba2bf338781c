// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.CityHegemonyState and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameCityHegemonyStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.CityHegemonyState), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.CityHegemonyState), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.CityHegemonyState), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Shield", SLGGame.CityHegemonyState.Shield);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Opening", SLGGame.CityHegemonyState.Opening);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Scramble", SLGGame.CityHegemonyState.Scramble);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.CityHegemonyState), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameCityHegemonyState(L, (SLGGame.CityHegemonyState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Shield"))
                {
                    translator.PushSLGGameCityHegemonyState(L, SLGGame.CityHegemonyState.Shield);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Opening"))
                {
                    translator.PushSLGGameCityHegemonyState(L, SLGGame.CityHegemonyState.Opening);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Scramble"))
                {
                    translator.PushSLGGameCityHegemonyState(L, SLGGame.CityHegemonyState.Scramble);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CityHegemonyState!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CityHegemonyState! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
