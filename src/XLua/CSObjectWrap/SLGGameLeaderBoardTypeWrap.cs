// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.LeaderBoardType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameLeaderBoardTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.LeaderBoardType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.LeaderBoardType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.LeaderBoardType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.LeaderBoardType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Player", SLGGame.LeaderBoardType.Player);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guild", SLGGame.LeaderBoardType.Guild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Arena", SLGGame.LeaderBoardType.Arena);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.LeaderBoardType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameLeaderBoardType(L, (SLGGame.LeaderBoardType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameLeaderBoardType(L, SLGGame.LeaderBoardType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Player"))
                {
                    translator.PushSLGGameLeaderBoardType(L, SLGGame.LeaderBoardType.Player);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                {
                    translator.PushSLGGameLeaderBoardType(L, SLGGame.LeaderBoardType.Guild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Arena"))
                {
                    translator.PushSLGGameLeaderBoardType(L, SLGGame.LeaderBoardType.Arena);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.LeaderBoardType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.LeaderBoardType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
