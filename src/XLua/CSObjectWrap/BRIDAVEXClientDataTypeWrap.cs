// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXClientDataType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXClientDataTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXClientDataType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXClientDataType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXClientDataType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXClientDataType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PVE_NEW_CHAPTER_LOCK_CLICK", BRIDAVEXClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXClientDataType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (BRIDAVEXClientDataType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, BRIDAVEXClientDataType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PVE_NEW_CHAPTER_LOCK_CLICK"))
                {
                    translator.PushAny(L, BRIDAVEXClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXClientDataType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXClientDataType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
