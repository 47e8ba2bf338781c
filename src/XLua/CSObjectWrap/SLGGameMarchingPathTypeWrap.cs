// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MarchingPathType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMarchingPathTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MarchingPathType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MarchingPathType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MarchingPathType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Self", SLGGame.MarchingPathType.Self);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guild", SLGGame.MarchingPathType.Guild);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Enemy", SLGGame.MarchingPathType.Enemy);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MarchingPathType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameMarchingPathType(L, (SLGGame.MarchingPathType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Self"))
                {
                    translator.PushSLGGameMarchingPathType(L, SLGGame.MarchingPathType.Self);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                {
                    translator.PushSLGGameMarchingPathType(L, SLGGame.MarchingPathType.Guild);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Enemy"))
                {
                    translator.PushSLGGameMarchingPathType(L, SLGGame.MarchingPathType.Enemy);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MarchingPathType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MarchingPathType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
