// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGTutorialNoticeRectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGTutorialNoticeRectTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGTutorialNoticeRectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGTutorialNoticeRectType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGTutorialNoticeRectType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGTutorialNoticeRectType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAIN_EDGE_RECT", SLGGame.SLGTutorialNoticeRectType.MAIN_EDGE_RECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DETAIL_PATH_RECT", SLGGame.SLGTutorialNoticeRectType.DETAIL_PATH_RECT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SUBITEM_RECT", SLGGame.SLGTutorialNoticeRectType.SUBITEM_RECT);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGTutorialNoticeRectType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGTutorialNoticeRectType(L, (SLGGame.SLGTutorialNoticeRectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGTutorialNoticeRectType(L, SLGGame.SLGTutorialNoticeRectType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAIN_EDGE_RECT"))
                {
                    translator.PushSLGGameSLGTutorialNoticeRectType(L, SLGGame.SLGTutorialNoticeRectType.MAIN_EDGE_RECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DETAIL_PATH_RECT"))
                {
                    translator.PushSLGGameSLGTutorialNoticeRectType(L, SLGGame.SLGTutorialNoticeRectType.DETAIL_PATH_RECT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SUBITEM_RECT"))
                {
                    translator.PushSLGGameSLGTutorialNoticeRectType(L, SLGGame.SLGTutorialNoticeRectType.SUBITEM_RECT);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGTutorialNoticeRectType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGTutorialNoticeRectType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
