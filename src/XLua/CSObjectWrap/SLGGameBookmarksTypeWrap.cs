// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.BookmarksType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameBookmarksTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.BookmarksType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.BookmarksType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.BookmarksType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "All", SLGGame.BookmarksType.All);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Common", SLGGame.BookmarksType.Common);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Friend", SLGGame.BookmarksType.Friend);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Enemy", SLGGame.BookmarksType.Enemy);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.BookmarksType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameBookmarksType(L, (SLGGame.BookmarksType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushSLGGameBookmarksType(L, SLGGame.BookmarksType.All);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Common"))
                {
                    translator.PushSLGGameBookmarksType(L, SLGGame.BookmarksType.Common);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Friend"))
                {
                    translator.PushSLGGameBookmarksType(L, SLGGame.BookmarksType.Friend);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Enemy"))
                {
                    translator.PushSLGGameBookmarksType(L, SLGGame.BookmarksType.Enemy);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.BookmarksType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.BookmarksType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
