/*
 * Binds the GooglePlayGames.BasicApi.ResponseStatus enum into an xLua state. __Register exposes
 * the seven status values as class-table fields, next to a __CastFrom function. __CastFrom
 * converts a Lua integer or an exact member name into a ResponseStatus. Every value is pushed
 * through the ObjectTranslator registered for that Lua state, which __Register and __CastFrom both
 * fetch from the shared pool by state pointer. An unknown name or any other Lua type raises a Lua
 * error instead of producing a value.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiResponseStatusWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Enums carry no instance members here, so both object-side counts are zero and
			// EndObjectRegister gets no custom handlers.
			System.Type type = typeof(GooglePlayGames.BasicApi.ResponseStatus);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // 8 is the class-table size: seven statuses plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 8, 0, 0);
			// Each RegisterObject stores the boxed enum value under its member name. This lets Lua
			// read, for example, ResponseStatus.Timeout directly.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Success", GooglePlayGames.BasicApi.ResponseStatus.Success);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SuccessWithStale", GooglePlayGames.BasicApi.ResponseStatus.SuccessWithStale);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LicenseCheckFailed", GooglePlayGames.BasicApi.ResponseStatus.LicenseCheckFailed);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InternalError", GooglePlayGames.BasicApi.ResponseStatus.InternalError);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NotAuthorized", GooglePlayGames.BasicApi.ResponseStatus.NotAuthorized);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VersionUpdateRequired", GooglePlayGames.BasicApi.ResponseStatus.VersionUpdateRequired);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Timeout", GooglePlayGames.BasicApi.ResponseStatus.Timeout);
            
			// The converter is registered after the values. It is stored in the same class table
			// under "__CastFrom".
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Takes its single input from stack index 1. On success it pushes one ResponseStatus, and
        /// on failure it raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast to ResponseStatus unchecked. A value equal to a defined
                // member becomes that member, and any other integer still yields a ResponseStatus
                // holding the raw number.
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, (GooglePlayGames.BasicApi.ResponseStatus)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Seven exact-name comparisons run in declaration order until one matches. For
                // example, "Timeout" fails the first six tests and matches the last.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Success"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.Success);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SuccessWithStale"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.SuccessWithStale);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LicenseCheckFailed"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.LicenseCheckFailed);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.InternalError);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NotAuthorized"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.NotAuthorized);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VersionUpdateRequired"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.VersionUpdateRequired);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Timeout"))
                {
                    translator.PushGooglePlayGamesBasicApiResponseStatus(L, GooglePlayGames.BasicApi.ResponseStatus.Timeout);
                }
                else
                {
                    // Raised when the string is none of the seven names, including an empty
                    // string.
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.ResponseStatus!");
                }
            }
            else
            {
                // Covers every other Lua type. The LuaTypes value is appended to the message text.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.ResponseStatus! Expect number or string, got + " + lua_type);
            }
            
            
            // Only the successful branches reach this point, each having pushed exactly one value.
            return 1;
        }
        
		
		
		
		
    }
}
