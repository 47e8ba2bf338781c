// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SLGLockFuncType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSLGLockFuncTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.SLGLockFuncType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SLGLockFuncType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.SLGLockFuncType), L, null, 13, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.SLGLockFuncType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HERO", SLGGame.SLGLockFuncType.HERO);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEAM", SLGGame.SLGLockFuncType.TEAM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BACKPACK", SLGGame.SLGLockFuncType.BACKPACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUIDE_TASK", SLGGame.SLGLockFuncType.GUIDE_TASK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DUNGEON", SLGGame.SLGLockFuncType.DUNGEON);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ALTAR", SLGGame.SLGLockFuncType.ALTAR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BUILDING_SHOP", SLGGame.SLGLockFuncType.BUILDING_SHOP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUILD", SLGGame.SLGLockFuncType.GUILD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WORLD_MAP", SLGGame.SLGLockFuncType.WORLD_MAP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAIL", SLGGame.SLGLockFuncType.MAIL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHAT", SLGGame.SLGLockFuncType.CHAT);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SLGLockFuncType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameSLGLockFuncType(L, (SLGGame.SLGLockFuncType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.HERO);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TEAM"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.TEAM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BACKPACK"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.BACKPACK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUIDE_TASK"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.GUIDE_TASK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DUNGEON"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.DUNGEON);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ALTAR"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.ALTAR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BUILDING_SHOP"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.BUILDING_SHOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUILD"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.GUILD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WORLD_MAP"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.WORLD_MAP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAIL"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.MAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHAT"))
                {
                    translator.PushSLGGameSLGLockFuncType(L, SLGGame.SLGLockFuncType.CHAT);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SLGLockFuncType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SLGLockFuncType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
