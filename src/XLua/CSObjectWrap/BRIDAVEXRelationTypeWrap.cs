// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXRelationType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXRelationTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXRelationType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXRelationType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXRelationType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELF", BRIDAVEXRelationType.SELF);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENEMY", BRIDAVEXRelationType.ENEMY);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXRelationType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushBRIDAVEXRelationType(L, (BRIDAVEXRelationType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "SELF"))
                {
                    translator.PushBRIDAVEXRelationType(L, BRIDAVEXRelationType.SELF);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENEMY"))
                {
                    translator.PushBRIDAVEXRelationType(L, BRIDAVEXRelationType.ENEMY);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXRelationType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXRelationType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
