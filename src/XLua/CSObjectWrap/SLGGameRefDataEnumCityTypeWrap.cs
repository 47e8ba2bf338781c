// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumCityType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes SLGGame.RefData.EnumCityType to Lua as a class table holding its two named values
    /// and a __CastFrom function. __CastFrom converts a Lua number, or one of the two names, into
    /// the enum value and pushes it.
    /// </summary>
    public class SLGGameRefDataEnumCityTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumCityType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumCityType), L, translator, null, null, null, null, null);
            // 3 is the two member fields plus __CastFrom; no constructor, static getters or
            // setters are registered.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumCityType), L, null, 3, 0, 0);
            // The key is spelled village, in lowercase, exactly as the member is, and __CastFrom
            // tests that same spelling.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "village", SLGGame.RefData.EnumCityType.village);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Capital", SLGGame.RefData.EnumCityType.Capital);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumCityType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: any integer, not only the two member values, is cast
                // and pushed.
                translator.PushSLGGameRefDataEnumCityType(L, (SLGGame.RefData.EnumCityType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "village"))
                {
                    translator.PushSLGGameRefDataEnumCityType(L, SLGGame.RefData.EnumCityType.village);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Capital"))
                {
                    translator.PushSLGGameRefDataEnumCityType(L, SLGGame.RefData.EnumCityType.Capital);
                }
                else
                {
                    // Strings other than village and Capital end the call with a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumCityType!");
                }
            }
            else
            {
                // Arguments that are neither numbers nor strings, nil included, also end in a Lua
                // error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumCityType! Expect number or string, got + " + lua_type);
            }
            // One value, the pushed enum, goes back to Lua.
            return 1;
        }
    }
}
