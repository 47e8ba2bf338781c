// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALLogLevel and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALLogLevelWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALLogLevel), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALLogLevel), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALLogLevel), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEBUG", GarvaFen.ALLogLevel.DEBUG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WARNING", GarvaFen.ALLogLevel.WARNING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ERROR", GarvaFen.ALLogLevel.ERROR);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALLogLevel), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenALLogLevel(L, (GarvaFen.ALLogLevel)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "DEBUG"))
                {
                    translator.PushGarvaFenALLogLevel(L, GarvaFen.ALLogLevel.DEBUG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WARNING"))
                {
                    translator.PushGarvaFenALLogLevel(L, GarvaFen.ALLogLevel.WARNING);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ERROR"))
                {
                    translator.PushGarvaFenALLogLevel(L, GarvaFen.ALLogLevel.ERROR);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALLogLevel!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALLogLevel! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
