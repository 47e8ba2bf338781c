// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MarchingStatus and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMarchingStatusWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MarchingStatus), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MarchingStatus), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MarchingStatus), L, null, 10, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.MarchingStatus.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Marching", SLGGame.MarchingStatus.Marching);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BackCity", SLGGame.MarchingStatus.BackCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArrivedHome", SLGGame.MarchingStatus.ArrivedHome);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Collection", SLGGame.MarchingStatus.Collection);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Garrison", SLGGame.MarchingStatus.Garrison);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DefendCity", SLGGame.MarchingStatus.DefendCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DefendFriend", SLGGame.MarchingStatus.DefendFriend);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Visiting", SLGGame.MarchingStatus.Visiting);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MarchingStatus), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameMarchingStatus(L, (SLGGame.MarchingStatus)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Marching"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.Marching);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BackCity"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.BackCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArrivedHome"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.ArrivedHome);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Collection"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.Collection);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Garrison"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.Garrison);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DefendCity"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.DefendCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DefendFriend"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.DefendFriend);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Visiting"))
                {
                    translator.PushSLGGameMarchingStatus(L, SLGGame.MarchingStatus.Visiting);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MarchingStatus!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MarchingStatus! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
