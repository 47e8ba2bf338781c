// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of EWCGAIActionSpecialType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class EWCGAIActionSpecialTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(EWCGAIActionSpecialType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(EWCGAIActionSpecialType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(EWCGAIActionSpecialType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EWCGAIActionSpecialType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOV_TEAM_RESERVEPOS", EWCGAIActionSpecialType.MOV_TEAM_RESERVEPOS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTIVE_SKILL", EWCGAIActionSpecialType.ACTIVE_SKILL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOV_NEXT_BATTLEPOS", EWCGAIActionSpecialType.MOV_NEXT_BATTLEPOS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEFAULT_ATK_OK", EWCGAIActionSpecialType.DEFAULT_ATK_OK);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(EWCGAIActionSpecialType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (EWCGAIActionSpecialType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, EWCGAIActionSpecialType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOV_TEAM_RESERVEPOS"))
                {
                    translator.PushAny(L, EWCGAIActionSpecialType.MOV_TEAM_RESERVEPOS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACTIVE_SKILL"))
                {
                    translator.PushAny(L, EWCGAIActionSpecialType.ACTIVE_SKILL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOV_NEXT_BATTLEPOS"))
                {
                    translator.PushAny(L, EWCGAIActionSpecialType.MOV_NEXT_BATTLEPOS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEFAULT_ATK_OK"))
                {
                    translator.PushAny(L, EWCGAIActionSpecialType.DEFAULT_ATK_OK);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for EWCGAIActionSpecialType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for EWCGAIActionSpecialType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
