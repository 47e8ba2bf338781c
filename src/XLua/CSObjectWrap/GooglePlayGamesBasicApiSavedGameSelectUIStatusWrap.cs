/*
 * Makes the SelectUIStatus enum usable from Lua scripts under xLua. __Register adds no instance
 * members, then places the six statuses and a __CastFrom converter on the class table for the
 * given Lua state. __CastFrom inspects its first argument: a number is cast to SelectUIStatus and
 * a string is matched against the six names. The result is pushed back through the state's
 * translator, and anything else raises a Lua error.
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
    public class GooglePlayGamesBasicApiSavedGameSelectUIStatusWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The zeros and nulls in the object pair register no instance methods or accessors.
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus), L, translator, null, null, null, null, null);
            // 7 equals the six statuses plus __CastFrom registered before EndClassRegister.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus), L, null, 7, 0, 0);
			
			
			// Stored by name, so scripts read SelectUIStatus.UserClosedUI directly; __CastFrom is
			// for values that arrive as numbers or strings.
			Utils.RegisterObject(L, translator, -4, "SavedGameSelected", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.SavedGameSelected);
			Utils.RegisterObject(L, translator, -4, "UserClosedUI", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.UserClosedUI);
			Utils.RegisterObject(L, translator, -4, "InternalError", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.InternalError);
			Utils.RegisterObject(L, translator, -4, "TimeoutError", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.TimeoutError);
			Utils.RegisterObject(L, translator, -4, "AuthenticationError", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.AuthenticationError);
			Utils.RegisterObject(L, translator, -4, "BadInputError", GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.BadInputError);
            
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus), L, translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The cast does no validation: -1 from Lua becomes (SelectUIStatus)-1.
				translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, (GooglePlayGames.BasicApi.SavedGame.SelectUIStatus)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// 'TimeoutError' is reached on the fourth comparison; the chain stops at the first
				// match.
				if (LuaAPI.xlua_is_eq_str(L, 1, "SavedGameSelected"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.SavedGameSelected);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UserClosedUI"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.UserClosedUI);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.InternalError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TimeoutError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.TimeoutError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthenticationError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.AuthenticationError);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BadInputError"))
				{
					translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.BadInputError);
				}
				else
				{
					// Unrecognised names fall through to this Lua error without pushing a value.
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.SavedGame.SelectUIStatus!");
				}
			}
			else
			{
				// Nil, tables, booleans and other types raise a Lua error naming the received
				// type.
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.SavedGame.SelectUIStatus! Expect number or string, got + " + lua_type);
			}
			// Exactly one value, the pushed SelectUIStatus, is returned to Lua.
			return 1;
        }
    }
}
