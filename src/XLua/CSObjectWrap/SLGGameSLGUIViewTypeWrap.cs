// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGUIViewType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGUIViewTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGUIViewType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGUIViewType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGUIViewType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGUIViewType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAINCITY", SLGGame.SLGUIViewType.MAINCITY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WORLDMAP", SLGGame.SLGUIViewType.WORLDMAP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL", SLGGame.SLGUIViewType.TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN", SLGGame.SLGUIViewType.LOGIN);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGUIViewType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGUIViewType(L, (SLGGame.SLGUIViewType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGUIViewType(L, SLGGame.SLGUIViewType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAINCITY"))
                {
                    translator.PushSLGGameSLGUIViewType(L, SLGGame.SLGUIViewType.MAINCITY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WORLDMAP"))
                {
                    translator.PushSLGGameSLGUIViewType(L, SLGGame.SLGUIViewType.WORLDMAP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL"))
                {
                    translator.PushSLGGameSLGUIViewType(L, SLGGame.SLGUIViewType.TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGIN"))
                {
                    translator.PushSLGGameSLGUIViewType(L, SLGGame.SLGUIViewType.LOGIN);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGUIViewType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGUIViewType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
