/*
 * Makes the ArmyBuildingState enum usable from Lua through xLua. __Register builds a class table
 * that holds the three named values and a __CastFrom converter. __CastFrom turns a Lua number or a
 * name string into a pushed ArmyBuildingState. Both methods fetch the ObjectTranslator for the
 * given Lua state from the pool, so the state must already have one.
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
    public class SLGGameArmyBuildingStateWrap
    {
        public SLGGameArmyBuildingStateWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The instance side is registered with zero methods, getters and setters, so Lua
            // handles these values only as opaque objects.
            Utils.BeginObjectRegister(typeof(ArmyBuildingState), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ArmyBuildingState), L, translator, null, null, null, null, null);
            // The field count 4 is the three values plus __CastFrom. Each call below writes into
            // the class table at stack index -4, which depends on what this call left on the
            // stack, so nothing may be pushed before EndClassRegister.
            Utils.BeginClassRegister(typeof(ArmyBuildingState), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", ArmyBuildingState.None);
            Utils.RegisterObject(L, translator, -4, "Recruit", ArmyBuildingState.Recruit);
            Utils.RegisterObject(L, translator, -4, "Cure", ArmyBuildingState.Cure);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ArmyBuildingState), L, translator);
        }
        /// <summary>
        /// The attribute lets native Lua call this static method when the code is compiled ahead of
        /// time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a lookup. C# enum casts do not restrict values to
                // the named members, so an integer with no name still comes back as an
                // ArmyBuildingState.
                translator.PushSLGGameArmyBuildingState(L, (ArmyBuildingState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameArmyBuildingState(L, ArmyBuildingState.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Recruit"))
                    translator.PushSLGGameArmyBuildingState(L, ArmyBuildingState.Recruit);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Cure"))
                    translator.PushSLGGameArmyBuildingState(L, ArmyBuildingState.Cure);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ArmyBuildingState!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ArmyBuildingState! Expect number or string, got + " + lua_type);
            
            // A single result, the enum value just pushed, goes back to Lua.
            return 1;
        }
    }
}
