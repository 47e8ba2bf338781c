// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumMapObjectElement and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumMapObjectElement. The values None and City become fields
    /// of one class table, and __CastFrom turns a Lua number or name into the enum.
    /// </summary>
    public class SLGGameRefDataEnumMapObjectElementWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumMapObjectElement), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumMapObjectElement), L, translator, null, null, null, null, null);
            // 3 counts the class fields None, City and __CastFrom; the null creator gives Lua no
            // constructor for this type.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumMapObjectElement), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumMapObjectElement.None);
            // City is stored under the key "City". __CastFrom matches the same spelling, so the
            // two must change together.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "City", SLGGame.RefData.EnumMapObjectElement.City);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumMapObjectElement), L, translator);
        }

        /// <summary>
        /// Callable from native Lua in AOT builds. It reads only argument 1 and returns one enum
        /// value, or raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no check against None or City: any integer is cast, so a number that
                // neither of them uses still becomes an enum value.
                translator.PushSLGGameRefDataEnumMapObjectElement(L, (SLGGame.RefData.EnumMapObjectElement)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Tests "None" and then "City" by exact, case-sensitive comparison, so "city"
                // falls through to the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumMapObjectElement(L, SLGGame.RefData.EnumMapObjectElement.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "City"))
                {
                    translator.PushSLGGameRefDataEnumMapObjectElement(L, SLGGame.RefData.EnumMapObjectElement.City);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumMapObjectElement!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumMapObjectElement! Expect number or string, got + " + lua_type);
            }
            // One result, left on top of the stack by the branch that matched.
            return 1;
        }
    }
}
