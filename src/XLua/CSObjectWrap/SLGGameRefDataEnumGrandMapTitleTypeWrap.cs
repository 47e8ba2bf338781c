// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumGrandMapTitleType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumGrandMapTitleTypeWrap
    {
        /// <summary>
        /// Builds the Lua view of EnumGrandMapTitleType: the named values Personal and Guild on the
        /// class table, with no instance members.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumGrandMapTitleType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumGrandMapTitleType), L, translator, null, null, null, null, null);
            // The 3 equals Personal, Guild and __CastFrom, the entries registered before
            // EndClassRegister closes the table.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumGrandMapTitleType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Personal", SLGGame.RefData.EnumGrandMapTitleType.Personal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Guild", SLGGame.RefData.EnumGrandMapTitleType.Guild);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table, so every registration has to come before this call.
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumGrandMapTitleType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // translator is fetched even on the error paths, but it is only used when a value is
            // pushed.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number such as 7 is cast as it is, with no check that 7 names Personal or
                // Guild.
                translator.PushSLGGameRefDataEnumGrandMapTitleType(L, (SLGGame.RefData.EnumGrandMapTitleType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are checked in order, Personal then Guild, and the first match pushes
                // its value.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Personal"))
                {
                    translator.PushSLGGameRefDataEnumGrandMapTitleType(L, SLGGame.RefData.EnumGrandMapTitleType.Personal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                {
                    translator.PushSLGGameRefDataEnumGrandMapTitleType(L, SLGGame.RefData.EnumGrandMapTitleType.Guild);
                }
                else
                {
                    // A string naming neither value raises a Lua error; luaL_error does not return
                    // normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumGrandMapTitleType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumGrandMapTitleType! Expect number or string, got + " + lua_type);
            }
            // One result is on the stack for Lua.
            return 1;
        }
    }
}
