// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGUISceneType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGUISceneTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGUISceneType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGUISceneType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGUISceneType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGUISceneType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN", SLGUISceneType.LOGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAIN", SLGUISceneType.MAIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLE", SLGUISceneType.BATTLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL", SLGUISceneType.TUTORIAL);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGUISceneType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGUISceneType(L, (SLGUISceneType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGUISceneType(L, SLGUISceneType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGIN"))
                {
                    translator.PushSLGUISceneType(L, SLGUISceneType.LOGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAIN"))
                {
                    translator.PushSLGUISceneType(L, SLGUISceneType.MAIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLE"))
                {
                    translator.PushSLGUISceneType(L, SLGUISceneType.BATTLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL"))
                {
                    translator.PushSLGUISceneType(L, SLGUISceneType.TUTORIAL);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGUISceneType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGUISceneType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
