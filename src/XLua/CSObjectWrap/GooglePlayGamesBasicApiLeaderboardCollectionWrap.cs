/*
 * Registers GooglePlayGames.BasicApi.LeaderboardCollection with an xLua state so Lua can read its
 * Public and Social values by name. Lua code can also convert numbers or names into the enum
 * through __CastFrom. All values cross the boundary through the ObjectTranslator found for the
 * calling state.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiLeaderboardCollectionWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.LeaderboardCollection);
			// An enum has no instance members to expose, so the object side is opened with zero
			// methods, getters and setters and closed with no extra handlers.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 3 equals Public, Social and __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Public", GooglePlayGames.BasicApi.LeaderboardCollection.Public);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Social", GooglePlayGames.BasicApi.LeaderboardCollection.Social);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Converts stack slot 1. A number is cast directly, and a string must equal a member name
        /// exactly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGooglePlayGamesBasicApiLeaderboardCollection(L, (GooglePlayGames.BasicApi.LeaderboardCollection)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one after another, and the first match wins. For example,
                // "Social" fails the "Public" test and then matches on the second test.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Public"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardCollection(L, GooglePlayGames.BasicApi.LeaderboardCollection.Public);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Social"))
                {
                    translator.PushGooglePlayGamesBasicApiLeaderboardCollection(L, GooglePlayGames.BasicApi.LeaderboardCollection.Social);
                }
                else
                {
                    // A string naming no member stops the call with a Lua error instead of pushing
                    // a default value.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.LeaderboardCollection!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.LeaderboardCollection! Expect number or string, got + " + lua_type);
            }
            
            
            return 1;
        }
        
		
		
		
		
    }
}
