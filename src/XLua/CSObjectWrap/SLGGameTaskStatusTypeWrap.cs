// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.TaskStatusType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes SLGGame.TaskStatusType to Lua as a class table that holds its named values and a
    /// __CastFrom converter. The enum has no instance members, so only the class side gets filled.
    /// </summary>
    public class SLGGameTaskStatusTypeWrap
    {
        /// <summary>
        /// Needs a live Lua state L whose ObjectTranslator is already in the pool. It builds the
        /// class table and pushes no result.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts here and the null arrays on the next line give the object side no
            // methods, getters, setters or metamethods of its own.
            Utils.BeginObjectRegister(typeof(SLGGame.TaskStatusType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.TaskStatusType), L, translator, null, null, null, null, null);
            // The count of 4 equals the class fields added below: three values plus __CastFrom. If
            // you add a value, raise this count to match.
            Utils.BeginClassRegister(typeof(SLGGame.TaskStatusType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnReach", SLGGame.TaskStatusType.UnReach);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Reach", SLGGame.TaskStatusType.Reach);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Recieved", SLGGame.TaskStatusType.Recieved);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table that BeginClassRegister opened. Every RegisterObject and
            // RegisterFunc aimed at CLS_IDX must come before this call.
            Utils.EndClassRegister(typeof(SLGGame.TaskStatusType), L, translator);
        }

        /// <summary>
        /// Marks the method as a callback that native Lua code calls into. Ahead-of-time compiled
        /// builds need this to marshal the static method.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected. Any further arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast with no range check. A number such as 7 yields a
                // TaskStatusType holding 7 even if no name has that value.
                translator.PushSLGGameTaskStatusType(L, (SLGGame.TaskStatusType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are tried in order and the first equal one is pushed. For example,
                // "Reach" fails this test and matches the next.
                if (LuaAPI.xlua_is_eq_str(L, 1, "UnReach"))
                {
                    translator.PushSLGGameTaskStatusType(L, SLGGame.TaskStatusType.UnReach);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Reach"))
                {
                    translator.PushSLGGameTaskStatusType(L, SLGGame.TaskStatusType.Reach);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Recieved"))
                {
                    translator.PushSLGGameTaskStatusType(L, SLGGame.TaskStatusType.Recieved);
                }
                else
                {
                    // A string that names no value, such as "Done", raises a Lua error here
                    // instead of returning a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.TaskStatusType!");
                }
            }
            else
            {
                // Any other Lua type, such as nil or a table, raises an error that names the
                // LuaTypes member it received.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.TaskStatusType! Expect number or string, got + " + lua_type);
            }
            // Exactly one value, the enum pushed by whichever branch matched, goes back to Lua.
            return 1;
        }
    }
}
