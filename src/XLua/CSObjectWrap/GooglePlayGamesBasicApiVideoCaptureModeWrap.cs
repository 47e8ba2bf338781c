/*
 * Gives Lua scripts access to the GooglePlayGames.BasicApi.VideoCaptureMode enum. Registration
 * adds Unknown, File and Stream to the class table along with __CastFrom. __CastFrom returns the
 * enum for an integer or a matching name, using the translator that belongs to the calling state.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiVideoCaptureModeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.VideoCaptureMode);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 4 matches the three modes plus the converter.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			// Stored as boxed enum values, so Lua compares against these objects rather than raw
			// integers.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Unknown", GooglePlayGames.BasicApi.VideoCaptureMode.Unknown);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "File", GooglePlayGames.BasicApi.VideoCaptureMode.File);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Stream", GooglePlayGames.BasicApi.VideoCaptureMode.Stream);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Input is stack slot 1, and the output is one VideoCaptureMode pushed for Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast keeps whatever integer was given. For example, a number matching none
                // of Unknown, File or Stream still becomes a VideoCaptureMode with that value.
                translator.PushGooglePlayGamesBasicApiVideoCaptureMode(L, (GooglePlayGames.BasicApi.VideoCaptureMode)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Checks run in order: Unknown, File, Stream. The first exact match is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Unknown"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoCaptureMode(L, GooglePlayGames.BasicApi.VideoCaptureMode.Unknown);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "File"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoCaptureMode(L, GooglePlayGames.BasicApi.VideoCaptureMode.File);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Stream"))
                {
                    translator.PushGooglePlayGamesBasicApiVideoCaptureMode(L, GooglePlayGames.BasicApi.VideoCaptureMode.Stream);
                }
                else
                {
                    // An unmatched string raises an error instead of falling back to Unknown.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.VideoCaptureMode!");
                }
            }
            else
            {
                // Only numbers and strings are convertible, and every other Lua type raises this
                // error naming the type received.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.VideoCaptureMode! Expect number or string, got + " + lua_type);
            }
            
            
            // Returns the count of pushed results, which is one.
            return 1;
        }
        
		
		
		
		
    }
}
