// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXDmgType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Puts four damage type values and a __CastFrom into a Lua class table; __CastFrom turns a
    /// number or name into one of them.
    /// </summary>
    public class BRIDAVEXDmgTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator is looked up for this Lua state, so the registration below applies to
            // L alone.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXDmgType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXDmgType), L, translator, null, null, null, null, null);
            // 5 is the class field total: NONE, PHYS, MAGIC, HOLY and __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXDmgType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXDmgType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PHYS", BRIDAVEXDmgType.PHYS);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAGIC", BRIDAVEXDmgType.MAGIC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HOLY", BRIDAVEXDmgType.HOLY);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXDmgType), L, translator);
        }

        /// <summary>
        /// Returns 1 after pushing one BRIDAVEXDmgType; a bad string, or an argument that is
        /// neither a number nor a string, raises a Lua error instead.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Only argument 1 is read and extra arguments are ignored; the integer is cast
                // without a check, so 99 gives (BRIDAVEXDmgType)99.
                translator.PushBRIDAVEXDmgType(L, (BRIDAVEXDmgType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Tests run NONE, PHYS, MAGIC, HOLY in turn, so "HOLY" is found on the fourth
                // comparison.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXDmgType(L, BRIDAVEXDmgType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PHYS"))
                {
                    translator.PushBRIDAVEXDmgType(L, BRIDAVEXDmgType.PHYS);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAGIC"))
                {
                    translator.PushBRIDAVEXDmgType(L, BRIDAVEXDmgType.MAGIC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HOLY"))
                {
                    translator.PushBRIDAVEXDmgType(L, BRIDAVEXDmgType.HOLY);
                }
                else
                {
                    // An unknown name stops here rather than falling back to NONE.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXDmgType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXDmgType! Expect number or string, got + " + lua_type);
            }
            // Reached only from a branch that pushed a value.
            return 1;
        }
    }
}
