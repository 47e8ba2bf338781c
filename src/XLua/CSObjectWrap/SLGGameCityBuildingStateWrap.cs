/*
 * Exposes CityBuildingState to Lua. __Register adds None, Create, ReadyMove, Move, Fix, FixOk and
 * Cancle to a class table, together with __CastFrom. When called from Lua with a number,
 * __CastFrom casts it to the enum. When called with a string, it tests the seven names one by one
 * and pushes the match. Any other input, including a string that matches no name, raises a Lua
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
    public class SLGGameCityBuildingStateWrap
    {
        public SLGGameCityBuildingStateWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The object side gets no members, so there is nothing to call on a CityBuildingState
            // instance from Lua.
            Utils.BeginObjectRegister(typeof(CityBuildingState), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(CityBuildingState), L, translator, null, null, null, null, null);
            // Eight fields: seven states plus __CastFrom. This count must track the RegisterObject
            // and RegisterFunc calls that follow.
            Utils.BeginClassRegister(typeof(CityBuildingState), L, null, 8, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", CityBuildingState.None);
            Utils.RegisterObject(L, translator, -4, "Create", CityBuildingState.Create);
            Utils.RegisterObject(L, translator, -4, "ReadyMove", CityBuildingState.ReadyMove);
            Utils.RegisterObject(L, translator, -4, "Move", CityBuildingState.Move);
            Utils.RegisterObject(L, translator, -4, "Fix", CityBuildingState.Fix);
            Utils.RegisterObject(L, translator, -4, "FixOk", CityBuildingState.FixOk);
            // Lua must use the name "Cancle" exactly as registered here for both field access and
            // __CastFrom.
            Utils.RegisterObject(L, translator, -4, "Cancle", CityBuildingState.Cancle);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(CityBuildingState), L, translator);
        }
        /// <summary>
        /// The MonoPInvokeCallback attribute marks this static method as a Lua C function callable
        /// from native code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast does not check against the seven names, so any integer yields a
                // CityBuildingState.
                translator.PushSLGGameCityBuildingState(L, (CityBuildingState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each test is a full, case-sensitive match, so "Move" and "ReadyMove" cannot be
                // confused whatever their order. Only "Fix" matches Fix, not "FixOk".
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Create"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.Create);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ReadyMove"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.ReadyMove);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Move"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.Move);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fix"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.Fix);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FixOk"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.FixOk);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Cancle"))
                    translator.PushSLGGameCityBuildingState(L, CityBuildingState.Cancle);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CityBuildingState!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CityBuildingState! Expect number or string, got + " + lua_type);
            
            // Returns one result to Lua.
            return 1;
        }
    }
}
