// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.Actor2DAnimState and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameActor2DAnimStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.Actor2DAnimState), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.Actor2DAnimState), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.Actor2DAnimState), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.Actor2DAnimState.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Idle", SLGGame.Actor2DAnimState.Idle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "move", SLGGame.Actor2DAnimState.move);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "attack", SLGGame.Actor2DAnimState.attack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "death", SLGGame.Actor2DAnimState.death);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.Actor2DAnimState), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameActor2DAnimState(L, (SLGGame.Actor2DAnimState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameActor2DAnimState(L, SLGGame.Actor2DAnimState.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Idle"))
                {
                    translator.PushSLGGameActor2DAnimState(L, SLGGame.Actor2DAnimState.Idle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "move"))
                {
                    translator.PushSLGGameActor2DAnimState(L, SLGGame.Actor2DAnimState.move);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "attack"))
                {
                    translator.PushSLGGameActor2DAnimState(L, SLGGame.Actor2DAnimState.attack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "death"))
                {
                    translator.PushSLGGameActor2DAnimState(L, SLGGame.Actor2DAnimState.death);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.Actor2DAnimState!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.Actor2DAnimState! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
