// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of EffectGistType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class EffectGistTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(EffectGistType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(EffectGistType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(EffectGistType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Attribute", EffectGistType.Attribute);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Damage", EffectGistType.Damage);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Formula", EffectGistType.Formula);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(EffectGistType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (EffectGistType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Attribute"))
                {
                    translator.PushAny(L, EffectGistType.Attribute);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Damage"))
                {
                    translator.PushAny(L, EffectGistType.Damage);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Formula"))
                {
                    translator.PushAny(L, EffectGistType.Formula);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for EffectGistType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for EffectGistType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
