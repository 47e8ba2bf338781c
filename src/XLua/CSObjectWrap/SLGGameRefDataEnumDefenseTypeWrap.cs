// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks:
// SLGGame.RefData.EnumDefenseType (declared without values in the first commit) and its __CastFrom from a number.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumDefenseTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumDefenseType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumDefenseType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumDefenseType), L, null, 1, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumDefenseType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.RefData.EnumDefenseType)LuaAPI.xlua_tointeger(L, 1));
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumDefenseType! Expect number, got + " + lua_type);
            }
            return 1;
        }
    }
}
