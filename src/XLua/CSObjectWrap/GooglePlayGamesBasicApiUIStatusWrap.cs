/*
 * Publishes the GooglePlayGames.BasicApi.UIStatus enum to Lua scripts via xLua. __Register opens
 * an empty instance side, then fills the class table with the eight status values and a __CastFrom
 * converter. At run time, __CastFrom reads one argument and maps a number by direct cast, or a
 * string by exact comparison with each member name. It then pushes the result through the
 * ObjectTranslator belonging to the calling Lua state. Input that is neither a number nor one of
 * the eight names raises a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiUIStatusWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.UIStatus);
			// No instance methods or properties are exposed, so the object-side counts are all
			// zero.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 9 counts the class-table entries: eight UIStatus values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 9, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Valid", GooglePlayGames.BasicApi.UIStatus.Valid);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InternalError", GooglePlayGames.BasicApi.UIStatus.InternalError);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NotAuthorized", GooglePlayGames.BasicApi.UIStatus.NotAuthorized);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VersionUpdateRequired", GooglePlayGames.BasicApi.UIStatus.VersionUpdateRequired);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Timeout", GooglePlayGames.BasicApi.UIStatus.Timeout);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UserClosedUI", GooglePlayGames.BasicApi.UIStatus.UserClosedUI);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UiBusy", GooglePlayGames.BasicApi.UIStatus.UiBusy);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LeftRoom", GooglePlayGames.BasicApi.UIStatus.LeftRoom);
            
			// Registered after the values. Lua scripts call it to turn a number or name into a
			// UIStatus.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Converts the argument at stack index 1 and returns one value to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer becomes a UIStatus by plain cast. Numbers outside the defined
                // members are passed through unchanged inside the enum.
                translator.PushGooglePlayGamesBasicApiUIStatus(L, (GooglePlayGames.BasicApi.UIStatus)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are matched in declaration order. "LeftRoom" is tested last, so it needs
                // seven failed comparisons before it matches.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Valid"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.Valid);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.InternalError);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NotAuthorized"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.NotAuthorized);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VersionUpdateRequired"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.VersionUpdateRequired);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Timeout"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.Timeout);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UserClosedUI"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.UserClosedUI);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UiBusy"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.UiBusy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LeftRoom"))
                {
                    translator.PushGooglePlayGamesBasicApiUIStatus(L, GooglePlayGames.BasicApi.UIStatus.LeftRoom);
                }
                else
                {
                    // Any string outside the eight names, including a differently cased one such
                    // as "valid", stops here with a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.UIStatus!");
                }
            }
            else
            {
                // Nil, booleans, tables and other non-number, non-string values end here. The
                // message carries the actual Lua type.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.UIStatus! Expect number or string, got + " + lua_type);
            }
            
            
            // Reports the single UIStatus pushed above.
            return 1;
        }
        
		
		
		
		
    }
}
