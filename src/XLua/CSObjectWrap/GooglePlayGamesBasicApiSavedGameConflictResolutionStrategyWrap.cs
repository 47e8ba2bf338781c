/*
 * Exposes ConflictResolutionStrategy to Lua via xLua, giving scripts the six strategy values by
 * name and a way to build one from data. __Register works on the Lua state it is given: it finds
 * that state's translator, registers nothing for instances, then fills the class table with the
 * values and __CastFrom. __CastFrom later uses the same state's translator to push its result.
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
    public class GooglePlayGamesBasicApiSavedGameConflictResolutionStrategyWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy), L, translator, null, null, null, null, null);
            // 7 is the number of class entries registered below: six strategies and __CastFrom.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy), L, null, 7, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "UseLongestPlaytime", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime);
			Utils.RegisterObject(L, translator, -4, "UseOriginal", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseOriginal);
			Utils.RegisterObject(L, translator, -4, "UseUnmerged", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseUnmerged);
			Utils.RegisterObject(L, translator, -4, "UseManual", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseManual);
			Utils.RegisterObject(L, translator, -4, "UseLastKnownGood", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLastKnownGood);
			Utils.RegisterObject(L, translator, -4, "UseMostRecentlySaved", GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseMostRecentlySaved);
            
			
			
			// Registered beside the values, so scripts reach the converter as the class's
			// __CastFrom field.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy), L, translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only the first argument's type decides the branch; any further arguments are never
			// read.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The cast has no range check: passing 2 yields (ConflictResolutionStrategy)2, and
				// an integer outside the declared members still becomes a value of this type.
				translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, (GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// The six exact-name tests run in turn and the first match wins. Since no name
				// repeats, the order only affects how many comparisons run; for example,
				// 'UseMostRecentlySaved' is found on the sixth.
				if (LuaAPI.xlua_is_eq_str(L, 1, "UseLongestPlaytime"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UseOriginal"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseOriginal);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UseUnmerged"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseUnmerged);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UseManual"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseManual);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UseLastKnownGood"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLastKnownGood);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UseMostRecentlySaved"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameConflictResolutionStrategy(L, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseMostRecentlySaved);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy!");
				}
			}
			else
			{
				// Any argument that is neither number nor string raises a Lua error that appends
				// the LuaTypes value received.
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy! Expect number or string, got + " + lua_type);
			}
			// Reports the single pushed strategy as this function's one return value.
			return 1;
        }
    }
}
