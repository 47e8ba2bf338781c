// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumSource and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumSource, with the values Building, Research, Training,
    /// AppResearch and AstResearch and a __CastFrom converter.
    /// </summary>
    public class SLGGameRefDataEnumSourceWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The object registration is empty, so EnumSource values in Lua expose no instance
            // members.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSource), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSource), L, translator, null, null, null, null, null);
            // 6 counts the five source values and __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSource), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Building", SLGGame.RefData.EnumSource.Building);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Research", SLGGame.RefData.EnumSource.Research);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Training", SLGGame.RefData.EnumSource.Training);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AppResearch", SLGGame.RefData.EnumSource.AppResearch);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AstResearch", SLGGame.RefData.EnumSource.AstResearch);
            // __CastFrom sits on the class table next to the values, so Lua calls it as a field of
            // the enum's class table.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSource), L, translator);
        }

        /// <summary>
        /// Native-callback attribute, so the method can be passed to Lua as a lua_CSFunction on AOT
        /// platforms.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // An integer is cast straight to EnumSource without a range check.
                translator.PushSLGGameRefDataEnumSource(L, (SLGGame.RefData.EnumSource)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Trace for "AstResearch": Building, Research, Training and AppResearch each miss,
                // then the fifth test pushes EnumSource.AstResearch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Building"))
                {
                    translator.PushSLGGameRefDataEnumSource(L, SLGGame.RefData.EnumSource.Building);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Research"))
                {
                    translator.PushSLGGameRefDataEnumSource(L, SLGGame.RefData.EnumSource.Research);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Training"))
                {
                    translator.PushSLGGameRefDataEnumSource(L, SLGGame.RefData.EnumSource.Training);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AppResearch"))
                {
                    translator.PushSLGGameRefDataEnumSource(L, SLGGame.RefData.EnumSource.AppResearch);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AstResearch"))
                {
                    translator.PushSLGGameRefDataEnumSource(L, SLGGame.RefData.EnumSource.AstResearch);
                }
                else
                {
                    // No branch maps an unknown name to a default; it raises a Lua error instead.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSource!");
                }
            }
            else
            {
                // Reached for nil, boolean, table, function or userdata arguments.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSource! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
