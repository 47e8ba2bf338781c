// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumImmuneEffectType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumImmuneEffectTypeWrap
    {
        /// <summary>
        /// Publishes EnumImmuneEffectType to Lua: four named values and __CastFrom on the class
        /// table, and nothing on the values themselves.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumImmuneEffectType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumImmuneEffectType), L, translator, null, null, null, null, null);
            // The 5 is four values plus __CastFrom, the exact count of entries registered before
            // EndClassRegister.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumImmuneEffectType), L, null, 5, 0, 0);
            // Each RegisterObject stores the enum value under its C# name, so Lua reads
            // EnumImmuneEffectType.shield as a field.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "invincible", SLGGame.RefData.EnumImmuneEffectType.invincible);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "magicimmunity", SLGGame.RefData.EnumImmuneEffectType.magicimmunity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "physicalimmunity", SLGGame.RefData.EnumImmuneEffectType.physicalimmunity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "shield", SLGGame.RefData.EnumImmuneEffectType.shield);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumImmuneEffectType), L, translator);
        }

        /// <summary>
        /// Marks the callback for native invocation, as ahead-of-time builds require of static
        /// methods passed as lua_CSFunction.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 alone decides the result: its type selects the numeric path, the string
            // path or the error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Cast with no range check: 10 yields an EnumImmuneEffectType holding 10, even
                // though only four names are registered.
                translator.PushSLGGameRefDataEnumImmuneEffectType(L, (SLGGame.RefData.EnumImmuneEffectType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // A string is accepted only if it equals one of the four registered names.
                if (LuaAPI.xlua_is_eq_str(L, 1, "invincible"))
                {
                    translator.PushSLGGameRefDataEnumImmuneEffectType(L, SLGGame.RefData.EnumImmuneEffectType.invincible);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "magicimmunity"))
                {
                    translator.PushSLGGameRefDataEnumImmuneEffectType(L, SLGGame.RefData.EnumImmuneEffectType.magicimmunity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "physicalimmunity"))
                {
                    translator.PushSLGGameRefDataEnumImmuneEffectType(L, SLGGame.RefData.EnumImmuneEffectType.physicalimmunity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "shield"))
                {
                    translator.PushSLGGameRefDataEnumImmuneEffectType(L, SLGGame.RefData.EnumImmuneEffectType.shield);
                }
                else
                {
                    // An unknown name raises a Lua error; luaL_error does not return, so no value
                    // is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumImmuneEffectType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string, nil included, ends here with
                // the Lua type found in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumImmuneEffectType! Expect number or string, got + " + lua_type);
            }
            // Reports one result to Lua.
            return 1;
        }
    }
}
