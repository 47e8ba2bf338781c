/*
 * Lets Lua scripts under xLua read and build EventVisibility values. __Register fills the class
 * table for one Lua state with the Hidden and Revealed values plus a __CastFrom function.
 * __CastFrom takes one Lua number or string, turns it into an EventVisibility and pushes it back
 * through the translator bound to that state.
 */
using System;
using XLua;
using GooglePlayGames.BasicApi.Events;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GooglePlayGamesBasicApiEventsEventVisibilityWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.Events.EventVisibility), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.Events.EventVisibility), L, translator, null, null, null, null, null);
            // The 3 equals the entries added before EndClassRegister: Hidden, Revealed and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.Events.EventVisibility), L, null, 3, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "Hidden", GooglePlayGames.BasicApi.Events.EventVisibility.Hidden);
			Utils.RegisterObject(L, translator, -4, "Revealed", GooglePlayGames.BasicApi.Events.EventVisibility.Revealed);
            
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.Events.EventVisibility), L, translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The integer is cast with no range check, so Lua passing 5 gets an
				// EventVisibility holding 5 even if no member has that value.
				translator.PushGooglePlayGamesBasicApiEventsEventVisibility(L, (GooglePlayGames.BasicApi.Events.EventVisibility)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "Hidden"))
				{
					translator.PushGooglePlayGamesBasicApiEventsEventVisibility(L, GooglePlayGames.BasicApi.Events.EventVisibility.Hidden);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Revealed"))
				{
					translator.PushGooglePlayGamesBasicApiEventsEventVisibility(L, GooglePlayGames.BasicApi.Events.EventVisibility.Revealed);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.Events.EventVisibility!");
				}
			}
			else
			{
				// Nil, booleans, tables and any other type land here and raise a Lua error naming
				// the type received.
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.Events.EventVisibility! Expect number or string, got + " + lua_type);
			}
			return 1;
        }
    }
}
