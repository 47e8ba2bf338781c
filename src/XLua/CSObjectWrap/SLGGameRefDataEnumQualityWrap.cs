// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumQuality and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumQuality. It exposes None, purple, orange, red and gold
    /// as class-table fields and adds __CastFrom to turn a Lua number or name into the enum.
    /// </summary>
    public class SLGGameRefDataEnumQualityWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts and null callbacks mean enum instances seen from Lua carry no
            // methods, getters or setters of their own.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumQuality), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumQuality), L, translator, null, null, null, null, null);
            // 6 matches the entries registered before EndClassRegister: five values plus
            // __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumQuality), L, null, 6, 0, 0);
            // Each value is passed as an object, so it is boxed and stored on the class table
            // under its member name, and Lua reads it as a plain field such as red.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumQuality.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "purple", SLGGame.RefData.EnumQuality.purple);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "orange", SLGGame.RefData.EnumQuality.orange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "red", SLGGame.RefData.EnumQuality.red);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "gold", SLGGame.RefData.EnumQuality.gold);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumQuality), L, translator);
        }

        /// <summary>
        /// Marks the static method as a native callback so it can be handed to Lua as a
        /// lua_CSFunction on AOT builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Fetches the translator bound to this Lua state, which is the one that pushes
            // EnumQuality values.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumQuality(L, (SLGGame.RefData.EnumQuality)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in declaration order. For "red" the chain fails None, purple and
                // orange, then pushes EnumQuality.red.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumQuality(L, SLGGame.RefData.EnumQuality.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "purple"))
                {
                    translator.PushSLGGameRefDataEnumQuality(L, SLGGame.RefData.EnumQuality.purple);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "orange"))
                {
                    translator.PushSLGGameRefDataEnumQuality(L, SLGGame.RefData.EnumQuality.orange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "red"))
                {
                    translator.PushSLGGameRefDataEnumQuality(L, SLGGame.RefData.EnumQuality.red);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "gold"))
                {
                    translator.PushSLGGameRefDataEnumQuality(L, SLGGame.RefData.EnumQuality.gold);
                }
                else
                {
                    // luaL_error raises a Lua error, so nothing is pushed and the caller sees the
                    // message.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumQuality!");
                }
            }
            else
            {
                // Only numbers and strings are converted, and nil, tables and booleans all end
                // here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumQuality! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
