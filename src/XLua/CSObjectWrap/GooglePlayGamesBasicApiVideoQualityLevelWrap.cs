/*
 * Registers GooglePlayGames.BasicApi.VideoQualityLevel with xLua so Lua can read its five quality
 * levels by name. __Register fills the class table with Unknown, SD, HD, XHD, FullHD and
 * __CastFrom. __CastFrom converts a Lua integer by direct cast, or a string by exact name match,
 * into the enum. The result is pushed through the ObjectTranslator of the same state, and any
 * unconvertible argument raises a Lua error.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiVideoQualityLevelWrap
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator is fetched per call from the shared pool using the state pointer, so
			// both registration and conversion use the one tied to L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.VideoQualityLevel);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 6 is the class-table entry count: five quality levels plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Unknown", GooglePlayGames.BasicApi.VideoQualityLevel.Unknown);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SD", GooglePlayGames.BasicApi.VideoQualityLevel.SD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HD", GooglePlayGames.BasicApi.VideoQualityLevel.HD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "XHD", GooglePlayGames.BasicApi.VideoQualityLevel.XHD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FullHD", GooglePlayGames.BasicApi.VideoQualityLevel.FullHD);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Converts the single argument at stack index 1 and leaves one VideoQualityLevel on the
        /// stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A Lua integer is cast without checking that it names a level. A number matching
                // no member is still pushed as a VideoQualityLevel.
                translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, (GooglePlayGames.BasicApi.VideoQualityLevel)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The five names are compared in declaration order. Because each comparison is a
                // whole-string match, "HD" does not match "XHD" or "FullHD".
                if (LuaAPI.xlua_is_eq_str(L, 1, "Unknown"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, GooglePlayGames.BasicApi.VideoQualityLevel.Unknown);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SD"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, GooglePlayGames.BasicApi.VideoQualityLevel.SD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HD"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, GooglePlayGames.BasicApi.VideoQualityLevel.HD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "XHD"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, GooglePlayGames.BasicApi.VideoQualityLevel.XHD);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FullHD"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoQualityLevel(L, GooglePlayGames.BasicApi.VideoQualityLevel.FullHD);
                }
                else
                {
                    // A string that is not one of the five exact names raises a Lua error, so
                    // nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.VideoQualityLevel!");
                }
            }
            else
            {
                // Reached for Lua types other than number and string. The LuaTypes value is
                // appended so the error shows what was passed.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.VideoQualityLevel! Expect number or string, got + " + lua_type);
            }
            
            
            // One result, the converted level, is returned to Lua.
            return 1;
        }
        
		
		
		
		
    }
}
