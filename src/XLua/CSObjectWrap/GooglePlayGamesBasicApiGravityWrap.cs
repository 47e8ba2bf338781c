/*
 * Publishes the Gravity enum to Lua through xLua. __Register gives instances nothing callable,
 * then puts TOP, BOTTOM, LEFT, RIGHT and CENTER_HORIZONTAL on the class table along with
 * __CastFrom. At run time __CastFrom reads its first argument, maps a number by direct cast or a
 * string by name to a Gravity, and pushes the result for the Lua caller.
 */
using System;
using XLua;
using GooglePlayGames.BasicApi;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GooglePlayGamesBasicApiGravityWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.Gravity), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.Gravity), L, translator, null, null, null, null, null);
            // Six class entries follow: the five values and __CastFrom.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.Gravity), L, null, 6, 0, 0);
			
			
			// Every registration here writes to stack slot -4, so pushing anything else between
			// BeginClassRegister and EndClassRegister would make -4 name a different slot.
			Utils.RegisterObject(L, translator, -4, "TOP", GooglePlayGames.BasicApi.Gravity.TOP);
			Utils.RegisterObject(L, translator, -4, "BOTTOM", GooglePlayGames.BasicApi.Gravity.BOTTOM);
			Utils.RegisterObject(L, translator, -4, "LEFT", GooglePlayGames.BasicApi.Gravity.LEFT);
			Utils.RegisterObject(L, translator, -4, "RIGHT", GooglePlayGames.BasicApi.Gravity.RIGHT);
			Utils.RegisterObject(L, translator, -4, "CENTER_HORIZONTAL", GooglePlayGames.BasicApi.Gravity.CENTER_HORIZONTAL);
            
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.Gravity), L, translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				translator.PushGooglePlayGamesBasicApiGravity(L, (GooglePlayGames.BasicApi.Gravity)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are tested one after another. 'LEFT' passes the third test and yields
				// Gravity.LEFT, while a string such as 'TOPLEFT' fails all five and reaches the
				// error.
				if (LuaAPI.xlua_is_eq_str(L, 1, "TOP"))
				{
					translator.PushGooglePlayGamesBasicApiGravity(L, GooglePlayGames.BasicApi.Gravity.TOP);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BOTTOM"))
				{
					translator.PushGooglePlayGamesBasicApiGravity(L, GooglePlayGames.BasicApi.Gravity.BOTTOM);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LEFT"))
				{
					translator.PushGooglePlayGamesBasicApiGravity(L, GooglePlayGames.BasicApi.Gravity.LEFT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "RIGHT"))
				{
					translator.PushGooglePlayGamesBasicApiGravity(L, GooglePlayGames.BasicApi.Gravity.RIGHT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CENTER_HORIZONTAL"))
				{
					translator.PushGooglePlayGamesBasicApiGravity(L, GooglePlayGames.BasicApi.Gravity.CENTER_HORIZONTAL);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.Gravity!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.Gravity! Expect number or string, got + " + lua_type);
			}
			// One result for Lua: the Gravity value pushed in whichever branch ran.
			return 1;
        }
    }
}
