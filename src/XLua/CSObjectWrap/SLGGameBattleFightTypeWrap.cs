// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.BattleFightType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameBattleFightTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.BattleFightType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.BattleFightType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.BattleFightType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Customs", SLGGame.BattleFightType.Customs);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Seignior", SLGGame.BattleFightType.Seignior);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.BattleFightType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.BattleFightType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Customs"))
                {
                    translator.PushAny(L, SLGGame.BattleFightType.Customs);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Seignior"))
                {
                    translator.PushAny(L, SLGGame.BattleFightType.Seignior);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.BattleFightType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.BattleFightType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
