/*
 * Bridges the SavedGameRequestStatus enum into Lua for xLua. Setup leaves instances with no
 * members and places five statuses plus __CastFrom on the class table. Conversion turns a Lua
 * number or status name into a SavedGameRequestStatus and pushes it back, and any other input
 * raises a Lua error.
 */
using System;
using XLua;
using GooglePlayGames.BasicApi.SavedGame;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GooglePlayGamesBasicApiSavedGameSavedGameRequestStatusWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			// Both registration and conversion look up the translator tied to this Lua state from
			// the shared pool, so the values and pushes go through the same translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus), L, translator, null, null, null, null, null);
            // 6 counts the entries registered on the class table: five statuses and __CastFrom.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus), L, null, 6, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "Success", GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success);
			Utils.RegisterObject(L, translator, -4, "TimeoutError", GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.TimeoutError);
			Utils.RegisterObject(L, translator, -4, "InternalError", GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.InternalError);
			Utils.RegisterObject(L, translator, -4, "AuthenticationError", GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.AuthenticationError);
			Utils.RegisterObject(L, translator, -4, "BadInputError", GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.BadInputError);
            
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus), L, translator);
        }
		
		
		/// <summary>
		/// Lua invokes this with the argument on its stack; the attribute lets native code call it
		/// under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// A number is cast straight to the enum, so 3 gives (SavedGameRequestStatus)3
				// whether or not a member is defined with that value.
				translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, (GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Name tests go in registration order, so 'BadInputError' is matched on the fifth
				// test.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Success"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TimeoutError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.TimeoutError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.InternalError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthenticationError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.AuthenticationError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BadInputError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.BadInputError);
				}
				else
				{
					// An unmatched name such as 'Timeout' raises a Lua error rather than pushing a
					// default.
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus! Expect number or string, got + " + lua_type);
			}
			return 1;
        }
    }
}
