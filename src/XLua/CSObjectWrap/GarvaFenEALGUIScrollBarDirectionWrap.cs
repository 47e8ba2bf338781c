// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.EALGUIScrollBarDirection and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenEALGUIScrollBarDirectionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.EALGUIScrollBarDirection), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.EALGUIScrollBarDirection), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.EALGUIScrollBarDirection), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HORIZONTAL", GarvaFen.EALGUIScrollBarDirection.HORIZONTAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VERTICAL", GarvaFen.EALGUIScrollBarDirection.VERTICAL);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.EALGUIScrollBarDirection), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.EALGUIScrollBarDirection)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "HORIZONTAL"))
                {
                    translator.PushAny(L, GarvaFen.EALGUIScrollBarDirection.HORIZONTAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VERTICAL"))
                {
                    translator.PushAny(L, GarvaFen.EALGUIScrollBarDirection.VERTICAL);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.EALGUIScrollBarDirection!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.EALGUIScrollBarDirection! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
