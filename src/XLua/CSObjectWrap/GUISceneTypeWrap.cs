// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GUISceneType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GUISceneTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GUISceneType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GUISceneType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GUISceneType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Normal", GUISceneType.Normal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Common", GUISceneType.Common);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GUISceneType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GUISceneType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushAny(L, GUISceneType.Normal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Common"))
                {
                    translator.PushAny(L, GUISceneType.Common);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GUISceneType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GUISceneType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
