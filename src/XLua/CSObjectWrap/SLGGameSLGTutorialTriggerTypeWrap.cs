// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialTriggerType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialTriggerTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialTriggerType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialTriggerType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialTriggerType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialTriggerType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "COMMON", SLGGame.SLGTutorialTriggerType.COMMON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PROTOCOL", SLGGame.SLGTutorialTriggerType.PROTOCOL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_FOCUS_DONE", SLGGame.SLGTutorialTriggerType.MOVE_FOCUS_DONE);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialTriggerType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.SLGTutorialTriggerType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialTriggerType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "COMMON"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialTriggerType.COMMON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PROTOCOL"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialTriggerType.PROTOCOL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_FOCUS_DONE"))
                {
                    translator.PushAny(L, SLGGame.SLGTutorialTriggerType.MOVE_FOCUS_DONE);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialTriggerType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialTriggerType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
