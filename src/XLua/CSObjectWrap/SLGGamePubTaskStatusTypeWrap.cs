// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.PubTaskStatusType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGamePubTaskStatusTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.PubTaskStatusType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.PubTaskStatusType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.PubTaskStatusType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Init", SLGGame.PubTaskStatusType.Init);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Processing", SLGGame.PubTaskStatusType.Processing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Undone", SLGGame.PubTaskStatusType.Undone);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Completed", SLGGame.PubTaskStatusType.Completed);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.PubTaskStatusType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.PubTaskStatusType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Init"))
                {
                    translator.PushAny(L, SLGGame.PubTaskStatusType.Init);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Processing"))
                {
                    translator.PushAny(L, SLGGame.PubTaskStatusType.Processing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Undone"))
                {
                    translator.PushAny(L, SLGGame.PubTaskStatusType.Undone);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Completed"))
                {
                    translator.PushAny(L, SLGGame.PubTaskStatusType.Completed);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.PubTaskStatusType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.PubTaskStatusType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
