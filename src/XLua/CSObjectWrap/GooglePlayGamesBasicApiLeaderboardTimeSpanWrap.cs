/*
 * Exposes GooglePlayGames.BasicApi.LeaderboardTimeSpan to Lua. Registration fills the class table
 * with Daily, Weekly, AllTime and the __CastFrom converter. __CastFrom accepts either an integer,
 * which is cast directly, or one of those three names, and it raises a Lua error for anything
 * else.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiLeaderboardTimeSpanWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.LeaderboardTimeSpan);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table receives 4 entries: three time spans plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Daily", GooglePlayGames.BasicApi.LeaderboardTimeSpan.Daily);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Weekly", GooglePlayGames.BasicApi.LeaderboardTimeSpan.Weekly);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AllTime", GooglePlayGames.BasicApi.LeaderboardTimeSpan.AllTime);
            
			// Lua calls __CastFrom with one argument and receives the converted enum. The other
			// registered entries are the enum values themselves.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGooglePlayGamesBasicApiLeaderboardTimeSpan(L, (GooglePlayGames.BasicApi.LeaderboardTimeSpan)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is checked against "Daily", then "Weekly", then "AllTime". Each check
                // compares the whole string, so "Day" or "daily" matches none of them and falls
                // through to the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Daily"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardTimeSpan(L, GooglePlayGames.BasicApi.LeaderboardTimeSpan.Daily);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Weekly"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardTimeSpan(L, GooglePlayGames.BasicApi.LeaderboardTimeSpan.Weekly);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AllTime"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardTimeSpan(L, GooglePlayGames.BasicApi.LeaderboardTimeSpan.AllTime);
                }
                else
                {
                    // The unknown-name path raises an error rather than returning nil, so a
                    // misspelled name in a script fails at the call site.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.LeaderboardTimeSpan!");
                }
            }
            else
            {
                // Non-number, non-string arguments end here, with the Lua type's name appended to
                // the message.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.LeaderboardTimeSpan! Expect number or string, got + " + lua_type);
            }
            
            
            // 1 tells Lua that one result was pushed.
            return 1;
        }
        
		
		
		
		
    }
}
