// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXAppLoginPlatformType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds one Lua-readable entry per login platform value, nine in all, plus a __CastFrom
    /// function, and adds no instance members.
    /// </summary>
    public class BRIDAVEXAppLoginPlatformTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The object side is opened and closed with zero counts and null handlers, so values
            // of this enum get no Lua-callable methods, getters or setters.
            Utils.BeginObjectRegister(typeof(BRIDAVEXAppLoginPlatformType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXAppLoginPlatformType), L, translator, null, null, null, null, null);
            // 10 matches the class fields registered next: nine named values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXAppLoginPlatformType), L, null, 10, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BRIDAVEXAppLoginPlatformType_NONE", BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE);
            // NONE and BRIDAVEXAppLoginPlatformType_NONE are separate keys; Lua reads each one
            // only under the exact string written here, since table keys are case-sensitive.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXAppLoginPlatformType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Default", BRIDAVEXAppLoginPlatformType.Default);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUEST", BRIDAVEXAppLoginPlatformType.GUEST);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GOOGLE", BRIDAVEXAppLoginPlatformType.GOOGLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FACEBOOK", BRIDAVEXAppLoginPlatformType.FACEBOOK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VK", BRIDAVEXAppLoginPlatformType.VK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WECHAT", BRIDAVEXAppLoginPlatformType.WECHAT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "QQ", BRIDAVEXAppLoginPlatformType.QQ);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXAppLoginPlatformType), L, translator);
        }

        /// <summary>
        /// Converts Lua argument 1 to the enum and pushes it, returning 1 for that one result; the
        /// attribute lets native Lua code call this static method on AOT platforms such as IL2CPP.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a range check, so any integer becomes a value even if
                // no name has it: 42 pushes (BRIDAVEXAppLoginPlatformType)42.
                translator.PushBRIDAVEXAppLoginPlatformType(L, (BRIDAVEXAppLoginPlatformType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in registration order and the first match is pushed, so "QQ"
                // costs nine comparisons and an unknown name costs all nine before the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "BRIDAVEXAppLoginPlatformType_NONE"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.BRIDAVEXAppLoginPlatformType_NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Default"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.Default);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GUEST"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.GUEST);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GOOGLE"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.GOOGLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FACEBOOK"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.FACEBOOK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VK"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.VK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WECHAT"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.WECHAT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "QQ"))
                {
                    translator.PushBRIDAVEXAppLoginPlatformType(L, BRIDAVEXAppLoginPlatformType.QQ);
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally; returning its
                    // result only satisfies the C# signature.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXAppLoginPlatformType!");
                }
            }
            else
            {
                // Anything other than a number or string, such as nil, a boolean or a table, ends
                // here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXAppLoginPlatformType! Expect number or string, got + " + lua_type);
            }
            // Exactly one value was pushed by the branch taken, so one result goes back to Lua.
            return 1;
        }
    }
}
