// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumBuffEffectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the C# enum SLGGame.RefData.EnumBuffEffectType to Lua. __Register builds the enum's
    /// Lua class table, holding one constant per member plus a __CastFrom converter, and __CastFrom
    /// turns a Lua number or member-name string into an enum value pushed back to Lua. Both methods
    /// look up the ObjectTranslator bound to the same Lua state L, so the enum values they push
    /// come from that state's translator. Registration must run before any Lua script reads these
    /// constants or calls __CastFrom. The object side registers nothing, so enum instances carry no
    /// methods or properties of their own.
    /// </summary>
    public class SLGGameRefDataEnumBuffEffectTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts here and the null delegates on the next line give enum instances no
            // metamethods, methods, getters or setters.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBuffEffectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBuffEffectType), L, translator, null, null, null, null, null);
            // The 14 is a table size hint that matches the 13 constants plus __CastFrom, so keep
            // it in step when members are added or removed.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBuffEffectType), L, null, 14, 0, 0);
            // Each constant goes through the translator as a real enum value rather than a bare
            // integer, so Lua code that compares it with values from C# sees the same type.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGGame.RefData.EnumBuffEffectType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "enchantment", SLGGame.RefData.EnumBuffEffectType.enchantment);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "hypnosis", SLGGame.RefData.EnumBuffEffectType.hypnosis);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "invincible", SLGGame.RefData.EnumBuffEffectType.invincible);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "magicimmunity", SLGGame.RefData.EnumBuffEffectType.magicimmunity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "physicalimmunity", SLGGame.RefData.EnumBuffEffectType.physicalimmunity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "forbidhealing", SLGGame.RefData.EnumBuffEffectType.forbidhealing);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "noanger", SLGGame.RefData.EnumBuffEffectType.noanger);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "frozen", SLGGame.RefData.EnumBuffEffectType.frozen);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "stun", SLGGame.RefData.EnumBuffEffectType.stun);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "petrifaction", SLGGame.RefData.EnumBuffEffectType.petrifaction);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "imprison", SLGGame.RefData.EnumBuffEffectType.imprison);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "silent", SLGGame.RefData.EnumBuffEffectType.silent);
            // Lua code calls this as EnumBuffEffectType.__CastFrom(x) to turn stored numbers or
            // names into enum values.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBuffEffectType), L, translator);
        }

        /// <summary>
        /// The attribute lets AOT platforms such as IL2CPP marshal this static method as a native
        /// Lua callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read, and its Lua type alone picks the branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast with no range check, so an input of 99 yields an enum value
                // that no named member matches.
                translator.PushSLGGameRefDataEnumBuffEffectType(L, (SLGGame.RefData.EnumBuffEffectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The match is on the exact member name, so "stun" succeeds while "Stun" falls
                // through to the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "enchantment"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.enchantment);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "hypnosis"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.hypnosis);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "invincible"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.invincible);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "magicimmunity"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.magicimmunity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "physicalimmunity"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.physicalimmunity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "forbidhealing"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.forbidhealing);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "noanger"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.noanger);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "frozen"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.frozen);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "stun"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.stun);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "petrifaction"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.petrifaction);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "imprison"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.imprison);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "silent"))
                {
                    translator.PushSLGGameRefDataEnumBuffEffectType(L, SLGGame.RefData.EnumBuffEffectType.silent);
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally, so the return
                    // only satisfies the C# signature.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuffEffectType!");
                }
            }
            else
            {
                // Any other type, such as nil or a table, ends here, and the message names the
                // LuaTypes value received, for example LUA_TNIL.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuffEffectType! Expect number or string, got + " + lua_type);
            }
            // Every branch that reaches this line has pushed exactly one enum value, which becomes
            // the single result.
            return 1;
        }
    }
}
