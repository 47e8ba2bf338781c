/*
 * Gives Lua code under xLua access to the Nearby InitializationStatus enum. Registration adds
 * three named values and a __CastFrom converter to the class table and nothing to instances.
 * __CastFrom accepts a number or one of the three names and returns the matching
 * InitializationStatus to the script, raising a Lua error otherwise.
 */
using System;
using XLua;
using GooglePlayGames.BasicApi.Nearby;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GooglePlayGamesBasicApiNearbyInitializationStatusWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// Zero counts and null arrays mean no instance methods, getters or setters are exposed
			// for values of this enum.
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.Nearby.InitializationStatus), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.Nearby.InitializationStatus), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.Nearby.InitializationStatus), L, null, 4, 0, 0);
			
			
			// With the value stored under its name, Lua can read InitializationStatus.Success as a
			// field without calling __CastFrom.
			Utils.RegisterObject(L, translator, -4, "Success", GooglePlayGames.BasicApi.Nearby.InitializationStatus.Success);
			Utils.RegisterObject(L, translator, -4, "VersionUpdateRequired", GooglePlayGames.BasicApi.Nearby.InitializationStatus.VersionUpdateRequired);
			Utils.RegisterObject(L, translator, -4, "InternalError", GooglePlayGames.BasicApi.Nearby.InitializationStatus.InternalError);
            
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.Nearby.InitializationStatus), L, translator);
        }
		
		
		/// <summary>
		/// The attribute marks this static method as a native Lua callback so it can be passed to
		/// Lua under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				translator.PushGooglePlayGamesBasicApiNearbyInitializationStatus(L, (GooglePlayGames.BasicApi.Nearby.InitializationStatus)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "Success"))
				{
					translator.PushGooglePlayGamesBasicApiNearbyInitializationStatus(L, GooglePlayGames.BasicApi.Nearby.InitializationStatus.Success);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "VersionUpdateRequired"))
				{
					translator.PushGooglePlayGamesBasicApiNearbyInitializationStatus(L, GooglePlayGames.BasicApi.Nearby.InitializationStatus.VersionUpdateRequired);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError"))
				{
					translator.PushGooglePlayGamesBasicApiNearbyInitializationStatus(L, GooglePlayGames.BasicApi.Nearby.InitializationStatus.InternalError);
				}
				else
				{
					// Strings other than the three names stop here with a Lua error in the calling
					// script.
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.Nearby.InitializationStatus!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.Nearby.InitializationStatus! Expect number or string, got + " + lua_type);
			}
			return 1;
        }
    }
}
