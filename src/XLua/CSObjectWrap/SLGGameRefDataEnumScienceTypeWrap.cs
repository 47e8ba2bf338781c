// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumScienceType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumScienceType. It publishes the nine values from None to
    /// EnemyWeaken and a __CastFrom that maps a Lua number or name to one of them.
    /// </summary>
    public class SLGGameRefDataEnumScienceTypeWrap
    {
        /// <summary>
        /// Needs a live Lua state L. The translator found for L is used both to register the values
        /// here and later inside __CastFrom.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Object registration is opened and closed with no members, so an EnumScienceType in
            // Lua has no methods, getters or setters.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumScienceType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumScienceType), L, translator, null, null, null, null, null);
            // 10 is nine values plus __CastFrom. Adding a member means one more RegisterObject
            // line here, one more string branch in __CastFrom, and this count raised by one.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumScienceType), L, null, 10, 0, 0);
            // Values are listed in the same order as the string checks in __CastFrom, which keeps
            // the two lists easy to compare.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumScienceType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Economics", SLGGame.RefData.EnumScienceType.Economics);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CastleDefence", SLGGame.RefData.EnumScienceType.CastleDefence);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Armament", SLGGame.RefData.EnumScienceType.Armament);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hunt", SLGGame.RefData.EnumScienceType.Hunt);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Soldier", SLGGame.RefData.EnumScienceType.Soldier);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Hero", SLGGame.RefData.EnumScienceType.Hero);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmyEnhance", SLGGame.RefData.EnumScienceType.ArmyEnhance);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EnemyWeaken", SLGGame.RefData.EnumScienceType.EnemyWeaken);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumScienceType), L, translator);
        }

        /// <summary>
        /// Called from Lua with one argument. It returns the matching EnumScienceType or raises a
        /// Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The branch is chosen by the Lua type of argument 1, not by its content.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted here. A C# enum cast keeps values with no named member,
                // so no range check happens.
                translator.PushSLGGameRefDataEnumScienceType(L, (SLGGame.RefData.EnumScienceType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Up to nine string compares are made. "EnemyWeaken", the last, is reached only
                // after the eight before it fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Economics"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.Economics);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CastleDefence"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.CastleDefence);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Armament"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.Armament);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hunt"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.Hunt);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Soldier"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.Soldier);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.Hero);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyEnhance"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.ArmyEnhance);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "EnemyWeaken"))
                {
                    translator.PushSLGGameRefDataEnumScienceType(L, SLGGame.RefData.EnumScienceType.EnemyWeaken);
                }
                else
                {
                    // A string that matches none of the nine names is rejected with a Lua error
                    // rather than mapped to None.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumScienceType!");
                }
            }
            else
            {
                // For example, a boolean or table argument ends here, with its LuaTypes value
                // appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumScienceType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
