// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.StrengthClientType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameStrengthClientTypeWrap
    {
        /// <summary>
        /// Sets up SLGGame.StrengthClientType for Lua in two passes. First comes an object part
        /// with no members, then a class table with fourteen named values and __CastFrom.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero because no instance members of this enum are exposed to
            // Lua.
            Utils.BeginObjectRegister(typeof(SLGGame.StrengthClientType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.StrengthClientType), L, translator, null, null, null, null, null);
            // 15 is the table size hint: fourteen RegisterObject entries plus one RegisterFunc.
            // Keep it equal to the number of entries when a value is added or dropped.
            Utils.BeginClassRegister(typeof(SLGGame.StrengthClientType), L, null, 15, 0, 0);
            // Names go in under Utils.CLS_IDX, the class table slot that BeginClassRegister set
            // up. That is why these calls must sit between the Begin and End calls.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Total", SLGGame.StrengthClientType.Total);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Develop", SLGGame.StrengthClientType.Develop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Build", SLGGame.StrengthClientType.Build);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Science", SLGGame.StrengthClientType.Science);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Battle", SLGGame.StrengthClientType.Battle);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmyApparatus", SLGGame.StrengthClientType.ArmyApparatus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmySkill", SLGGame.StrengthClientType.ArmySkill);
            // The Lua key is spelled "Solider", as the enum member is, and Lua code must use that
            // spelling.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Solider", SLGGame.StrengthClientType.Solider);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Lord", SLGGame.StrengthClientType.Lord);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LordSkill", SLGGame.StrengthClientType.LordSkill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.StrengthClientType.Hero);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Card", SLGGame.StrengthClientType.Card);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Equip", SLGGame.StrengthClientType.Equip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Artifact", SLGGame.StrengthClientType.Artifact);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Finishes the class table. After this the fourteen values and __CastFrom are
            // reachable from Lua through the type's class table.
            Utils.EndClassRegister(typeof(SLGGame.StrengthClientType), L, translator);
        }

        /// <summary>
        /// Marks the method for native callback use, so the Lua core can invoke it as a
        /// lua_CSFunction in ahead-of-time builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Fetches the translator tied to this L. It is needed to push the enum value back onto
            // the Lua stack.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // A Lua number is cast directly and a Lua string is looked up by name. Any other type
            // raises an error.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without checking it against the named values. So 42 comes
                // back as (SLGGame.StrengthClientType)42 even if no member has that value.
                translator.PushSLGGameStrengthClientType(L, (SLGGame.StrengthClientType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested in the same order as the registrations above, and the first
                // exact match wins. Because the names are distinct, the order only affects how
                // many comparisons run.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Total"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Total);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Develop"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Develop);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Build"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Build);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Science);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Battle"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Battle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyApparatus"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.ArmyApparatus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmySkill"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.ArmySkill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Solider"))
                {
                    // Matches only the exact string "Solider". Any other spelling reaches the
                    // error branch.
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Solider);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Lord"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Lord);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LordSkill"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.LordSkill);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Card"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Card);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Equip"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Equip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Artifact"))
                {
                    translator.PushSLGGameStrengthClientType(L, SLGGame.StrengthClientType.Artifact);
                }
                else
                {
                    // Unknown names end here with a Lua error, including wrong case such as
                    // "hero".
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.StrengthClientType!");
                }
            }
            else
            {
                // Arguments that are neither numbers nor strings, such as nil or a table, end
                // here. The Lua type is added to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.StrengthClientType! Expect number or string, got + " + lua_type);
            }
            // Tells Lua how many results were left on the stack: the one enum value pushed by the
            // matching branch.
            return 1;
        }
    }
}
