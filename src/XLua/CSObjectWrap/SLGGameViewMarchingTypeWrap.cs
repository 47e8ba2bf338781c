// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.ViewMarchingType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes SLGGame.ViewMarchingType to Lua as a class table holding its eight named values and
    /// a __CastFrom converter. The converter accepts either an integer or one of those names.
    /// </summary>
    public class SLGGameViewMarchingTypeWrap
    {
        /// <summary>
        /// Fills the class table for the given Lua state using that state's translator from the
        /// pool. It pushes nothing for Lua to receive.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The enum has no instance members, so the object side is registered with zero counts
            // here and null arrays on the next line.
            Utils.BeginObjectRegister(typeof(SLGGame.ViewMarchingType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.ViewMarchingType), L, translator, null, null, null, null, null);
            // The 9 matches the class fields added below: eight values plus __CastFrom. Adjust it
            // together with the list when a value is added or removed.
            Utils.BeginClassRegister(typeof(SLGGame.ViewMarchingType), L, null, 9, 0, 0);
            // Every key registered here must also appear in the string chain of __CastFrom, or Lua
            // can read the value but cannot convert that name back into it.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.ViewMarchingType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DefaultCallBack", SLGGame.ViewMarchingType.DefaultCallBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ResCallBack", SLGGame.ViewMarchingType.ResCallBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CityCallBack", SLGGame.ViewMarchingType.CityCallBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCityCallBack", SLGGame.ViewMarchingType.WorldCityCallBack);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FightLevel", SLGGame.ViewMarchingType.FightLevel);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MyCityWallInfo", SLGGame.ViewMarchingType.MyCityWallInfo);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Visit", SLGGame.ViewMarchingType.Visit);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            // Closes the class table opened by BeginClassRegister. All registrations through
            // CLS_IDX must happen before this call.
            Utils.EndClassRegister(typeof(SLGGame.ViewMarchingType), L, translator);
        }

        /// <summary>
        /// Required so the static method can be passed to native Lua as a lua_CSFunction in
        /// ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The first argument's Lua type alone selects the branch. Additional arguments have no
            // effect.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without checking it against the named values, so an unnamed
                // number still yields a ViewMarchingType carrying that integer.
                translator.PushSLGGameViewMarchingType(L, (SLGGame.ViewMarchingType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared whole and in order until one is equal. For example, "Visit"
                // is matched only after seven failed comparisons.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DefaultCallBack"))
                {
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.DefaultCallBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ResCallBack"))
                {
                    // The four names ending in CallBack are distinct strings, and only an exact
                    // match selects one. A partial name such as "CallBack" reaches the error
                    // branch.
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.ResCallBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CityCallBack"))
                {
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.CityCallBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCityCallBack"))
                {
                    // WorldCityCallBack is tested after CityCallBack, but because whole strings
                    // are compared, neither can match the other.
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.WorldCityCallBack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FightLevel"))
                {
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.FightLevel);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MyCityWallInfo"))
                {
                    // MyCityWallInfo is the seventh name in the chain.
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.MyCityWallInfo);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Visit"))
                {
                    translator.PushSLGGameViewMarchingType(L, SLGGame.ViewMarchingType.Visit);
                }
                else
                {
                    // A string that equals none of the eight names stops the call with a Lua
                    // error.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ViewMarchingType!");
                }
            }
            else
            {
                // Any argument that is not a number or a string raises an error containing its
                // LuaTypes value, for example LUA_TTABLE when a table is passed.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ViewMarchingType! Expect number or string, got + " + lua_type);
            }
            // Exactly one return value is reported: the ViewMarchingType pushed above.
            return 1;
        }
    }
}
