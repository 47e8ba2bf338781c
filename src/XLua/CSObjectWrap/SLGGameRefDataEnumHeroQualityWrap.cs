// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumHeroQuality and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumHeroQualityWrap
    {
        /// <summary>
        /// Gives Lua the six EnumHeroQuality values by name, plus a __CastFrom that maps a number
        /// or a name back to the enum. Instances get no members.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHeroQuality), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHeroQuality), L, translator, null, null, null, null, null);
            // The 7 counts six values plus __CastFrom. When a quality is added both here and in
            // the chain below, raise this count to match.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHeroQuality), L, null, 7, 0, 0);
            // The names are lower case here, as in the enum, and Lua field names are
            // case-sensitive, so Lua reads EnumHeroQuality.green and not a capitalised form.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "green", SLGGame.RefData.EnumHeroQuality.green);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "blue", SLGGame.RefData.EnumHeroQuality.blue);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "purple", SLGGame.RefData.EnumHeroQuality.purple);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "orange", SLGGame.RefData.EnumHeroQuality.orange);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "red", SLGGame.RefData.EnumHeroQuality.red);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "gold", SLGGame.RefData.EnumHeroQuality.gold);
            // Registered after the values but inside the same Begin/End pair, so it sits on the
            // class table beside them.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHeroQuality), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers are checked first: a Lua number skips the string tests entirely.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The value is cast unchecked, so a number that matches no quality still becomes
                // an EnumHeroQuality.
                translator.PushSLGGameRefDataEnumHeroQuality(L, (SLGGame.RefData.EnumHeroQuality)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string tests mirror the registered names one for one. A name registered
                // above but left out here could be read as a field, but could not be cast from a
                // string.
                if (LuaAPI.xlua_is_eq_str(L, 1, "green"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.green);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "blue"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.blue);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "purple"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.purple);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "orange"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.orange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "red"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.red);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "gold"))
                {
                    translator.PushSLGGameRefDataEnumHeroQuality(L, SLGGame.RefData.EnumHeroQuality.gold);
                }
                else
                {
                    // Reached for any string outside the six names; luaL_error raises an error and
                    // does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumHeroQuality!");
                }
            }
            else
            {
                // A boolean, table or nil argument raises this error, with the Lua type appended
                // to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHeroQuality! Expect number or string, got + " + lua_type);
            }
            // One result is pushed.
            return 1;
        }
    }
}
