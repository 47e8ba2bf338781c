// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALGUIBaseMouseStat and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALGUIBaseMouseStatWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALGUIBaseMouseStat), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALGUIBaseMouseStat), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALGUIBaseMouseStat), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", GarvaFen.ALGUIBaseMouseStat.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HOVER", GarvaFen.ALGUIBaseMouseStat.HOVER);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PRESS", GarvaFen.ALGUIBaseMouseStat.PRESS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DRAG", GarvaFen.ALGUIBaseMouseStat.DRAG);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALGUIBaseMouseStat), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.ALGUIBaseMouseStat)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIBaseMouseStat.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HOVER"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIBaseMouseStat.HOVER);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PRESS"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIBaseMouseStat.PRESS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DRAG"))
                {
                    translator.PushAny(L, GarvaFen.ALGUIBaseMouseStat.DRAG);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALGUIBaseMouseStat!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALGUIBaseMouseStat! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
