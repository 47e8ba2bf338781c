// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.ActivationStatus and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameActivationStatusWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.ActivationStatus), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.ActivationStatus), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.ActivationStatus), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NotActivated", SLGGame.ActivationStatus.NotActivated);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BeActiviated", SLGGame.ActivationStatus.BeActiviated);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Activiated", SLGGame.ActivationStatus.Activiated);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.ActivationStatus), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameActivationStatus(L, (SLGGame.ActivationStatus)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NotActivated"))
                {
                    translator.PushSLGGameActivationStatus(L, SLGGame.ActivationStatus.NotActivated);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BeActiviated"))
                {
                    translator.PushSLGGameActivationStatus(L, SLGGame.ActivationStatus.BeActiviated);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Activiated"))
                {
                    translator.PushSLGGameActivationStatus(L, SLGGame.ActivationStatus.Activiated);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ActivationStatus!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ActivationStatus! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
