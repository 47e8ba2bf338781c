// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXEffectTargetType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXEffectTargetTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXEffectTargetType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXEffectTargetType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXEffectTargetType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXEffectTargetType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TAR", BRIDAVEXEffectTargetType.TAR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INS", BRIDAVEXEffectTargetType.INS);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXEffectTargetType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (BRIDAVEXEffectTargetType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, BRIDAVEXEffectTargetType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TAR"))
                {
                    translator.PushAny(L, BRIDAVEXEffectTargetType.TAR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INS"))
                {
                    translator.PushAny(L, BRIDAVEXEffectTargetType.INS);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXEffectTargetType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXEffectTargetType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
