/*
 * Lets Lua code refer to CityBuildingMapType values. __Register fills a class table with None,
 * NoFix, Tree1, Tree2, Tree3 and Stone, and adds __CastFrom. __CastFrom accepts a number, which is
 * cast directly, or one of those six names, which is mapped by exact comparison. The matching
 * value is pushed for Lua to receive. Every other input raises a Lua error naming
 * SLGGame.CityBuildingMapType.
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
    public class SLGGameCityBuildingMapTypeWrap
    {
        public SLGGameCityBuildingMapTypeWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No per-instance members are registered, so Lua only compares and passes these values
            // around.
            Utils.BeginObjectRegister(typeof(CityBuildingMapType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(CityBuildingMapType), L, translator, null, null, null, null, null);
            // Seven class fields: the six values and __CastFrom. If the list changes, this number
            // has to change with it.
            Utils.BeginClassRegister(typeof(CityBuildingMapType), L, null, 7, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", CityBuildingMapType.None);
            Utils.RegisterObject(L, translator, -4, "NoFix", CityBuildingMapType.NoFix);
            Utils.RegisterObject(L, translator, -4, "Tree1", CityBuildingMapType.Tree1);
            Utils.RegisterObject(L, translator, -4, "Tree2", CityBuildingMapType.Tree2);
            Utils.RegisterObject(L, translator, -4, "Tree3", CityBuildingMapType.Tree3);
            Utils.RegisterObject(L, translator, -4, "Stone", CityBuildingMapType.Stone);
            // __CastFrom is stored beside the values in the same class table, so Lua finds it as a
            // field of that table.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(CityBuildingMapType), L, translator);
        }
        /// <summary>
        /// Native Lua invokes this callback with the raw state pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The type of argument 1 decides the path. Numbers and strings are handled, and nil,
            // tables and the rest go to the final error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast unchecked. A number outside the six named values still
                // becomes a CityBuildingMapType.
                translator.PushSLGGameCityBuildingMapType(L, (CityBuildingMapType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Exact equality is used, so "Tree1" never matches "Tree2" or "Tree3" even though
                // they share a prefix.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NoFix"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.NoFix);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Tree1"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.Tree1);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Tree2"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.Tree2);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Tree3"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.Tree3);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Stone"))
                    translator.PushSLGGameCityBuildingMapType(L, CityBuildingMapType.Stone);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.CityBuildingMapType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.CityBuildingMapType! Expect number or string, got + " + lua_type);
            
            // One value, the pushed enum, is returned.
            return 1;
        }
    }
}
