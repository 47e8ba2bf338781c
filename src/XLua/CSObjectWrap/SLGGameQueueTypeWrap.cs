// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.QueueType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameQueueTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.QueueType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.QueueType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.QueueType), L, null, 12, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.QueueType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Building", SLGGame.QueueType.Building);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Science", SLGGame.QueueType.Science);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Apparatus", SLGGame.QueueType.Apparatus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Astrology", SLGGame.QueueType.Astrology);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Recruiting", SLGGame.QueueType.Recruiting);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicRecruiting", SLGGame.QueueType.MagicRecruiting);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Curing", SLGGame.QueueType.Curing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Marching", SLGGame.QueueType.Marching);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Investigation", SLGGame.QueueType.Investigation);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WallHp", SLGGame.QueueType.WallHp);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.QueueType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameQueueType(L, (SLGGame.QueueType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Building"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Building);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Science);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Apparatus"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Apparatus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Astrology"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Astrology);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Recruiting"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Recruiting);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicRecruiting"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.MagicRecruiting);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Curing"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Curing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Marching"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Marching);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Investigation"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.Investigation);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WallHp"))
                {
                    translator.PushSLGGameQueueType(L, SLGGame.QueueType.WallHp);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.QueueType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.QueueType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
