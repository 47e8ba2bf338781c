// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumAppType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Publishes five named EnumAppType values and __CastFrom on a Lua class table and declares no
    /// instance members.
    /// </summary>
    public class SLGGameRefDataEnumAppTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The counts are zero because no per-instance methods, getters, setters or metamethods
            // are declared for this enum.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumAppType), L, translator, 0, 0, 0, 0);
            // No custom indexers, base type or array handlers are supplied for the instance side.
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumAppType), L, translator, null, null, null, null, null);
            // The 6 covers the five values registered below plus the __CastFrom function.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumAppType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumAppType.None);
            // The string literal becomes the Lua field name, so it must keep the exact spelling of
            // the C# member for the string branch in __CastFrom to agree with it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicGun", SLGGame.RefData.EnumAppType.MagicGun);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LandShip", SLGGame.RefData.EnumAppType.LandShip);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RocketCar", SLGGame.RefData.EnumAppType.RocketCar);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicWheel", SLGGame.RefData.EnumAppType.MagicWheel);
            // __CastFrom goes into the same class table after the values, while CLS_IDX is still
            // open.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumAppType), L, translator);
        }

        /// <summary>
        /// Marked as a native callback so that ahead-of-time builds can pass it to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The type is checked before any conversion, so a string is never read as a number and
            // a number is never read as a string.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Integers map straight to the enum by cast, so passing a number skips every name
                // comparison.
                translator.PushSLGGameRefDataEnumAppType(L, (SLGGame.RefData.EnumAppType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Branches are tried in order and stop at the first exact match. "MagicWheel"
                // needs five comparisons, and an unknown name fails all five.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumAppType(L, SLGGame.RefData.EnumAppType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicGun"))
                {
                    translator.PushSLGGameRefDataEnumAppType(L, SLGGame.RefData.EnumAppType.MagicGun);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LandShip"))
                {
                    translator.PushSLGGameRefDataEnumAppType(L, SLGGame.RefData.EnumAppType.LandShip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RocketCar"))
                {
                    translator.PushSLGGameRefDataEnumAppType(L, SLGGame.RefData.EnumAppType.RocketCar);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicWheel"))
                {
                    translator.PushSLGGameRefDataEnumAppType(L, SLGGame.RefData.EnumAppType.MagicWheel);
                }
                else
                {
                    // Reached by any string that matches none of the five names, including a name
                    // in different case such as "magicgun".
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumAppType!");
                }
            }
            else
            {
                // Covers nil, boolean, table, function and userdata arguments, and the LuaTypes
                // name, for example LUA_TBOOLEAN, is appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumAppType! Expect number or string, got + " + lua_type);
            }
            // Returning 1 tells Lua that one value was pushed.
            return 1;
        }
    }
}
