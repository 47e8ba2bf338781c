// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.EALGUIOpButtonType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenEALGUIOpButtonTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.EALGUIOpButtonType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.EALGUIOpButtonType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.EALGUIOpButtonType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OP_BTN", GarvaFen.EALGUIOpButtonType.OP_BTN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ASSIST_BTN", GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.EALGUIOpButtonType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenEALGUIOpButtonType(L, (GarvaFen.EALGUIOpButtonType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "OP_BTN"))
                {
                    translator.PushGarvaFenEALGUIOpButtonType(L, GarvaFen.EALGUIOpButtonType.OP_BTN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ASSIST_BTN"))
                {
                    translator.PushGarvaFenEALGUIOpButtonType(L, GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.EALGUIOpButtonType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.EALGUIOpButtonType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
