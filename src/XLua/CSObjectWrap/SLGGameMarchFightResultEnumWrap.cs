// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MarchFightResultEnum and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMarchFightResultEnumWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MarchFightResultEnum), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MarchFightResultEnum), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MarchFightResultEnum), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fail", SLGGame.MarchFightResultEnum.Fail);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MarchFightResultEnum), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameMarchFightResultEnum(L, (SLGGame.MarchFightResultEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Fail"))
                {
                    translator.PushSLGGameMarchFightResultEnum(L, SLGGame.MarchFightResultEnum.Fail);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MarchFightResultEnum!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MarchFightResultEnum! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
