/*
 * Gives Lua access to the CityMapUnlockState enum. __Register stores None, Fog, Boss and Unlock in
 * a class table, along with __CastFrom. __CastFrom turns a number, via a direct cast, or one of
 * those four exact names into a pushed CityMapUnlockState. Any other argument makes it raise a Lua
 * error.
 */
using System;
using XLua;
using XLua.LuaDLL;
using UnityEngine;
using SLGGame;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameCityMapUnlockStateWrap
    {
        public SLGGameCityMapUnlockStateWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // An empty object registration: Lua gets no methods or properties on these values.
            Utils.BeginObjectRegister(typeof(CityMapUnlockState), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(CityMapUnlockState), L, translator, null, null, null, null, null);
            // Five class fields: four states and the converter.
            Utils.BeginClassRegister(typeof(CityMapUnlockState), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", CityMapUnlockState.None);
            Utils.RegisterObject(L, translator, -4, "Fog", CityMapUnlockState.Fog);
            Utils.RegisterObject(L, translator, -4, "Boss", CityMapUnlockState.Boss);
            Utils.RegisterObject(L, translator, -4, "Unlock", CityMapUnlockState.Unlock);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(CityMapUnlockState), L, translator);
        }
        /// <summary>
        /// The callback attribute allows native Lua to call this static method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted and cast, even one that matches none of the four named
                // states.
                translator.PushSLGGameCityMapUnlockState(L, (CityMapUnlockState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only these four exact spellings are recognised. Anything else reaches
                // luaL_error, which raises a Lua error instead of returning.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameCityMapUnlockState(L, CityMapUnlockState.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fog"))
                    translator.PushSLGGameCityMapUnlockState(L, CityMapUnlockState.Fog);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Boss"))
                    translator.PushSLGGameCityMapUnlockState(L, CityMapUnlockState.Boss);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Unlock"))
                    translator.PushSLGGameCityMapUnlockState(L, CityMapUnlockState.Unlock);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CityMapUnlockState!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CityMapUnlockState! Expect number or string, got + " + lua_type);
            
            // One value has been pushed, so one result is reported.
            return 1;
        }
    }
}
