// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALGUIWndPositionSetting and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALGUIWndPositionSettingWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALGUIWndPositionSetting), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALGUIWndPositionSetting), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALGUIWndPositionSetting), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ABSOLUTE", GarvaFen.ALGUIWndPositionSetting.ABSOLUTE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RELATIVE", GarvaFen.ALGUIWndPositionSetting.RELATIVE);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALGUIWndPositionSetting), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.ALGUIWndPositionSetting)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "ABSOLUTE"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIWndPositionSetting.ABSOLUTE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RELATIVE"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIWndPositionSetting.RELATIVE);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALGUIWndPositionSetting!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALGUIWndPositionSetting! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
