// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALGUILengthType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALGUILengthTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALGUILengthType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALGUILengthType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALGUILengthType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PIXEL", GarvaFen.ALGUILengthType.PIXEL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PERCENT", GarvaFen.ALGUILengthType.PERCENT);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALGUILengthType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.ALGUILengthType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "PIXEL"))
                {
                    translator.PushAny(L, GarvaFen.ALGUILengthType.PIXEL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PERCENT"))
                {
                    translator.PushAny(L, GarvaFen.ALGUILengthType.PERCENT);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALGUILengthType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALGUILengthType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
