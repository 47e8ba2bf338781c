// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumTagType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumTagType, with the values None, Activity, Tutorial,
    /// MainLine and RoadToConquest and a __CastFrom converter.
    /// </summary>
    public class SLGGameRefDataEnumTagTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero member counts and null callbacks leave EnumTagType instances in Lua without
            // methods or properties.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumTagType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumTagType), L, translator, null, null, null, null, null);
            // 6 counts the five tag values plus the __CastFrom registered below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumTagType), L, null, 6, 0, 0);
            // Each value is pushed once through the translator and stored on the class table under
            // its member name.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumTagType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Activity", SLGGame.RefData.EnumTagType.Activity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Tutorial", SLGGame.RefData.EnumTagType.Tutorial);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MainLine", SLGGame.RefData.EnumTagType.MainLine);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RoadToConquest", SLGGame.RefData.EnumTagType.RoadToConquest);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumTagType), L, translator);
        }

        /// <summary>
        /// Lets Lua turn a number or a member name into an EnumTagType. It is registered above as
        /// __CastFrom.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Lua's own type of argument 1 decides the branch. A numeric string such as "3" counts
            // as a string here, so it must be a member name.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no check that the integer names a member, because the enum cast accepts
                // any value.
                translator.PushSLGGameRefDataEnumTagType(L, (SLGGame.RefData.EnumTagType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // "RoadToConquest" is the last name tried, after four misses.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumTagType(L, SLGGame.RefData.EnumTagType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Activity"))
                {
                    translator.PushSLGGameRefDataEnumTagType(L, SLGGame.RefData.EnumTagType.Activity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Tutorial"))
                {
                    translator.PushSLGGameRefDataEnumTagType(L, SLGGame.RefData.EnumTagType.Tutorial);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MainLine"))
                {
                    translator.PushSLGGameRefDataEnumTagType(L, SLGGame.RefData.EnumTagType.MainLine);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RoadToConquest"))
                {
                    translator.PushSLGGameRefDataEnumTagType(L, SLGGame.RefData.EnumTagType.RoadToConquest);
                }
                else
                {
                    // An unknown name raises a Lua error rather than falling back to None.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumTagType!");
                }
            }
            else
            {
                // Any other Lua type ends with a Lua error naming that type.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumTagType! Expect number or string, got + " + lua_type);
            }
            // One value, the converted EnumTagType, is left for Lua.
            return 1;
        }
    }
}
