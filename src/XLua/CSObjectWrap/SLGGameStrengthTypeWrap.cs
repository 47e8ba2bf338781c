// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.StrengthType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameStrengthTypeWrap
    {
        /// <summary>
        /// Publishes SLGGame.StrengthType to Lua. It builds an object part with no members, then a
        /// class table of ten named values and the __CastFrom converter.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // With no instance members, the counts here and the handlers passed to
            // EndObjectRegister are all empty.
            Utils.BeginObjectRegister(typeof(SLGGame.StrengthType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.StrengthType), L, translator, null, null, null, null, null);
            // 11 matches the ten values plus __CastFrom. It sizes the class table and must change
            // with the entries below.
            Utils.BeginClassRegister(typeof(SLGGame.StrengthType), L, null, 11, 0, 0);
            // Stores each value under its name in the class table at Utils.CLS_IDX. These calls
            // only work between BeginClassRegister and EndClassRegister.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Total", SLGGame.StrengthType.Total);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Build", SLGGame.StrengthType.Build);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Science", SLGGame.StrengthType.Science);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmyApparatus", SLGGame.StrengthType.ArmyApparatus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmySkill", SLGGame.StrengthType.ArmySkill);
            // The key and the member are both spelled "Solider", and Lua code must use that exact
            // spelling.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Solider", SLGGame.StrengthType.Solider);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LordSkill", SLGGame.StrengthType.LordSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.StrengthType.Hero);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Equip", SLGGame.StrengthType.Equip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Artifact", SLGGame.StrengthType.Artifact);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table, so all RegisterObject and RegisterFunc calls have to run
            // before this.
            Utils.EndClassRegister(typeof(SLGGame.StrengthType), L, translator);
        }

        /// <summary>
        /// Needed so the native Lua runtime can call this static method as a lua_CSFunction when
        /// code is compiled ahead of time.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first Lua argument is inspected. Any further arguments are left untouched.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Example: 5 yields (SLGGame.StrengthType)5, whichever name holds that value.
                // Numbers outside the named set are passed on as they are.
                translator.PushSLGGameStrengthType(L, (SLGGame.StrengthType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // String arguments are compared in the same order as the registrations above, each
                // by an exact, case-sensitive match.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Total"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Total);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Build"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Build);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Science);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyApparatus"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.ArmyApparatus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmySkill"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.ArmySkill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Solider"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Solider);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LordSkill"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.LordSkill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Equip"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Equip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Artifact"))
                {
                    translator.PushSLGGameStrengthType(L, SLGGame.StrengthType.Artifact);
                }
                else
                {
                    // A string that matches none of the ten names stops here with a Lua error and
                    // no result.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.StrengthType!");
                }
            }
            else
            {
                // Booleans, nil, tables and any other value that is not a number or string end
                // here. The message includes the actual Lua type.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.StrengthType! Expect number or string, got + " + lua_type);
            }
            // One result: the enum value pushed by whichever branch matched.
            return 1;
        }
    }
}
