/*
 * Makes the SLGGame.GoalsStatus enum reachable from Lua. __Register publishes Close, Open and
 * Received as class-table fields, adds a __CastFrom converter and registers no instance members.
 * __CastFrom maps a Lua number or one of those names to a pushed enum value and raises a Lua error
 * otherwise.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameGoalsStatusWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All-zero counts and null callbacks leave GoalsStatus values with no instance methods
			// or properties in Lua.
			Utils.BeginObjectRegister(typeof(SLGGame.GoalsStatus), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.GoalsStatus), L, translator, null, null, null, null, null);

            // The count 4 covers the three values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.GoalsStatus), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Close", SLGGame.GoalsStatus.Close);
            Utils.RegisterObject(L, translator, -4, "Open", SLGGame.GoalsStatus.Open);
            Utils.RegisterObject(L, translator, -4, "Received", SLGGame.GoalsStatus.Received);
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.GoalsStatus), L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback lets the native Lua side call this static method in AOT builds such
        /// as IL2CPP.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast directly, so Lua 5 becomes (SLGGame.GoalsStatus)5 whether or
                // not a member has that value.
                translator.PushSLGGameGoalsStatus(L, (SLGGame.GoalsStatus)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Close"))
                {
                    translator.PushSLGGameGoalsStatus(L, SLGGame.GoalsStatus.Close);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Open"))
                {
                    translator.PushSLGGameGoalsStatus(L, SLGGame.GoalsStatus.Open);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Received"))
                {
                    translator.PushSLGGameGoalsStatus(L, SLGGame.GoalsStatus.Received);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GoalsStatus!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GoalsStatus! Expect number or string, got + " + lua_type);
            }

            // Returns one value to Lua, the pushed GoalsStatus.
            return 1;
        }
    }
}
