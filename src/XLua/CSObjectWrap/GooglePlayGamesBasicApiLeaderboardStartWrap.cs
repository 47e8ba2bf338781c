/*
 * Lets Lua scripts use GooglePlayGames.BasicApi.LeaderboardStart. __Register places TopScores,
 * PlayerCentered and __CastFrom in the class table. __CastFrom later turns a number or a member
 * name into the enum for the translator of the same state.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiLeaderboardStartWrap
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up by state pointer, so each Lua state pushes values
			// through its own translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.LeaderboardStart);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 3 covers the two enum values and the converter function.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TopScores", GooglePlayGames.BasicApi.LeaderboardStart.TopScores);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PlayerCentered", GooglePlayGames.BasicApi.LeaderboardStart.PlayerCentered);
            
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
                // Any integer is accepted here. For example, a number outside the two defined
                // values is cast as is and pushed as a LeaderboardStart.
                translator.PushGooglePlayGamesBasicApiLeaderboardStart(L, (GooglePlayGames.BasicApi.LeaderboardStart)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "TopScores"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardStart(L, GooglePlayGames.BasicApi.LeaderboardStart.TopScores);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerCentered"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardStart(L, GooglePlayGames.BasicApi.LeaderboardStart.PlayerCentered);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.LeaderboardStart!");
                }
            }
            else
            {
                // Reached for any Lua type other than number or string, such as nil, boolean or
                // table. The type's enum name is appended to the message, so a boolean argument
                // ends it with "LUA_TBOOLEAN".
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.LeaderboardStart! Expect number or string, got + " + lua_type);
            }
            
            
            // One return value is reported, namely the enum pushed by whichever branch matched.
            return 1;
        }
        
		
		
		
		
    }
}
