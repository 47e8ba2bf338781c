// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.TeamEditType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes SLGGame.TeamEditType to Lua as a class table of its three named values plus a
    /// __CastFrom function that turns a number or a name into the enum.
    /// </summary>
    public class SLGGameTeamEditTypeWrap
    {
        /// <summary>
        /// Runs once per Lua state. It looks up that state's translator and fills only the class
        /// side, because the enum exposes no instance members.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.TeamEditType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.TeamEditType), L, translator, null, null, null, null, null);
            // The 4 is the number of class fields registered below: None, Hero, Ordnance and
            // __CastFrom. Keep the two in step when the list changes.
            Utils.BeginClassRegister(typeof(SLGGame.TeamEditType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.TeamEditType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.TeamEditType.Hero);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ordnance", SLGGame.TeamEditType.Ordnance);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Ends the class registration opened by BeginClassRegister. All fields written through
            // CLS_IDX have to be added before this point.
            Utils.EndClassRegister(typeof(SLGGame.TeamEditType), L, translator);
        }

        /// <summary>
        /// The attribute lets native code call this static method as a lua_CSFunction in
        /// ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The conversion depends only on the Lua type of the first argument.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No bounds check is done, so a number outside the named values still becomes a
                // TeamEditType carrying that integer.
                translator.PushSLGGameTeamEditType(L, (SLGGame.TeamEditType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is compared whole against each name in turn. For example, "Ordnance"
                // is matched only after "None" and "Hero" fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameTeamEditType(L, SLGGame.TeamEditType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameTeamEditType(L, SLGGame.TeamEditType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Ordnance"))
                {
                    translator.PushSLGGameTeamEditType(L, SLGGame.TeamEditType.Ordnance);
                }
                else
                {
                    // A string that matches none of the three names ends the call with a Lua error
                    // rather than a pushed value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.TeamEditType!");
                }
            }
            else
            {
                // Booleans, tables, nil and other non-number, non-string values are rejected with
                // an error that includes their Lua type.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.TeamEditType! Expect number or string, got + " + lua_type);
            }
            // Reports one return value to Lua: the TeamEditType pushed in the matching branch.
            return 1;
        }
    }
}
