/*
 * Exposes SLGGame.GuildGiftState to Lua with two named values, Reach and Recieved, as class-table
 * fields plus a __CastFrom converter, and with no instance members. __CastFrom takes an integer or
 * one of those two names and pushes the matching enum value. It raises a Lua error for any other
 * input.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameGuildGiftStateWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.GuildGiftState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.GuildGiftState), L, translator, null, null, null, null, null);

            // The count 3 is the two values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.GuildGiftState), L, null, 3, 0, 0);
            // Lua reads these fields under exactly the names given here, spelling included, and
            // __CastFrom compares against the same strings.
            Utils.RegisterObject(L, translator, -4, "Reach", SLGGame.GuildGiftState.Reach);
            Utils.RegisterObject(L, translator, -4, "Recieved", SLGGame.GuildGiftState.Recieved);
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.GuildGiftState), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: any integer, such as 9, is pushed as
                // (SLGGame.GuildGiftState)9.
                translator.PushSLGGameGuildGiftState(L, (SLGGame.GuildGiftState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Reach"))
                {
                    translator.PushSLGGameGuildGiftState(L, SLGGame.GuildGiftState.Reach);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Recieved"))
                {
                    translator.PushSLGGameGuildGiftState(L, SLGGame.GuildGiftState.Recieved);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildGiftState!");
                }
            }
            else
            {
                // Covers nil, booleans, tables and a missing argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildGiftState! Expect number or string, got + " + lua_type);
            }

            // Signals one result to Lua.
            return 1;
        }
    }
}
