// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumSpeedUpType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumSpeedUpType, with the values General, Research, Build
    /// and ArmyApparatus and a __CastFrom converter.
    /// </summary>
    public class SLGGameRefDataEnumSpeedUpTypeWrap
    {
        /// <summary>
        /// Sets up both metatables for the enum on L. The object side has no members, and the class
        /// side holds the values and __CastFrom.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSpeedUpType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSpeedUpType), L, translator, null, null, null, null, null);
            // 5 equals the four values plus __CastFrom. Raise it when a value is added.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSpeedUpType), L, null, 5, 0, 0);
            // "Research" is also a name in EnumSource, but the two are separate types registered
            // on separate class tables.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "General", SLGGame.RefData.EnumSpeedUpType.General);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Research", SLGGame.RefData.EnumSpeedUpType.Research);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Build", SLGGame.RefData.EnumSpeedUpType.Build);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ArmyApparatus", SLGGame.RefData.EnumSpeedUpType.ArmyApparatus);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSpeedUpType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Looks up the translator for this Lua state, which performs the push of the converted
            // value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Integers go straight through the enum cast, so unnamed values are not rejected.
                translator.PushSLGGameRefDataEnumSpeedUpType(L, (SLGGame.RefData.EnumSpeedUpType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // For example, "Build" misses General and Research, then pushes
                // EnumSpeedUpType.Build.
                if (LuaAPI.xlua_is_eq_str(L, 1, "General"))
                {
                    translator.PushSLGGameRefDataEnumSpeedUpType(L, SLGGame.RefData.EnumSpeedUpType.General);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Research"))
                {
                    translator.PushSLGGameRefDataEnumSpeedUpType(L, SLGGame.RefData.EnumSpeedUpType.Research);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Build"))
                {
                    translator.PushSLGGameRefDataEnumSpeedUpType(L, SLGGame.RefData.EnumSpeedUpType.Build);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyApparatus"))
                {
                    translator.PushSLGGameRefDataEnumSpeedUpType(L, SLGGame.RefData.EnumSpeedUpType.ArmyApparatus);
                }
                else
                {
                    // A string naming no member raises a Lua error, and nothing is returned to the
                    // caller.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSpeedUpType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSpeedUpType! Expect number or string, got + " + lua_type);
            }
            // Exactly one value is returned.
            return 1;
        }
    }
}
