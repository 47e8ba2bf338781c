// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumUnlockType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static class with no fields. __Register places the one named value, None, on the
    /// EnumUnlockType class table, and __CastFrom converts a Lua number or the string "None" into
    /// that enum.
    /// </summary>
    public class SLGGameRefDataEnumUnlockTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumUnlockType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumUnlockType), L, translator, null, null, null, null, null);
            // The 2 declared here is the None field plus the __CastFrom function, the only two
            // class entries written before EndClassRegister.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumUnlockType), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumUnlockType.None);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumUnlockType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers skip all string checks and are cast with no test against defined names,
                // so an integer with no matching name still yields a value.
                translator.PushSLGGameRefDataEnumUnlockType(L, (SLGGame.RefData.EnumUnlockType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumUnlockType(L, SLGGame.RefData.EnumUnlockType.None);
                }
                else
                {
                    // Strings are compared case-sensitively against the single name, so "NONE" or
                    // an empty string fails at the first and only test.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumUnlockType!");
                }
            }
            else
            {
                // Every other Lua type, such as nil, a boolean, a table or userdata, ends here,
                // with its LuaTypes name appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumUnlockType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
