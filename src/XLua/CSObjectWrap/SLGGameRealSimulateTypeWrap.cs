// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RealSimulateType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRealSimulateTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RealSimulateType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RealSimulateType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.RealSimulateType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RealSimulateType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Resource", SLGGame.RealSimulateType.Resource);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Monster", SLGGame.RealSimulateType.Monster);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RealSimulateType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.RealSimulateType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushAny(L, SLGGame.RealSimulateType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Resource"))
                {
                    translator.PushAny(L, SLGGame.RealSimulateType.Resource);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Monster"))
                {
                    translator.PushAny(L, SLGGame.RealSimulateType.Monster);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RealSimulateType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RealSimulateType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
