/*
 * Lets xLua scripts use the VideoCaptureOverlayState enum. __Register registers Unknown, Shown,
 * Started, Stopped and Dismissed on the class table with a __CastFrom converter and nothing on
 * instances. __CastFrom maps a Lua number or state name to a VideoCaptureOverlayState and pushes
 * it back to the caller.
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
    public class GooglePlayGamesBasicApiVideoCaptureOverlayStateWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.VideoCaptureOverlayState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.VideoCaptureOverlayState), L, translator, null, null, null, null, null);
            // 6 counts the class entries added: five states and __CastFrom.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.VideoCaptureOverlayState), L, null, 6, 0, 0);
			
			
			Utils.RegisterObject(L, translator, -4, "Unknown", GooglePlayGames.BasicApi.VideoCaptureOverlayState.Unknown);
			Utils.RegisterObject(L, translator, -4, "Shown", GooglePlayGames.BasicApi.VideoCaptureOverlayState.Shown);
			Utils.RegisterObject(L, translator, -4, "Started", GooglePlayGames.BasicApi.VideoCaptureOverlayState.Started);
			Utils.RegisterObject(L, translator, -4, "Stopped", GooglePlayGames.BasicApi.VideoCaptureOverlayState.Stopped);
			Utils.RegisterObject(L, translator, -4, "Dismissed", GooglePlayGames.BasicApi.VideoCaptureOverlayState.Dismissed);
            
			
			
			// Registered last among the entries, before EndClassRegister ends the class
			// registration; like the values, it uses slot -4.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.VideoCaptureOverlayState), L, translator);
        }
		
		
		/// <summary>
		/// Needed so native Lua can call this static method as a callback in ahead-of-time builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			// Branches on the Lua type of argument 1 only. With no argument the type is none,
			// which falls to the final error.
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The number becomes the enum by plain cast, so 4 gives
				// (VideoCaptureOverlayState)4 with no check that a member holds it.
				translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, (GooglePlayGames.BasicApi.VideoCaptureOverlayState)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Five name tests run in order and the first match wins; 'Stopped' is found on the
				// fourth.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Unknown"))
				{
					translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, GooglePlayGames.BasicApi.VideoCaptureOverlayState.Unknown);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Shown"))
				{
					translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, GooglePlayGames.BasicApi.VideoCaptureOverlayState.Shown);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Started"))
				{
					translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, GooglePlayGames.BasicApi.VideoCaptureOverlayState.Started);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Stopped"))
				{
					translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, GooglePlayGames.BasicApi.VideoCaptureOverlayState.Stopped);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Dismissed"))
				{
					translator.PushGooglePlayGamesBasicApiVideoCaptureOverlayState(L, GooglePlayGames.BasicApi.VideoCaptureOverlayState.Dismissed);
				}
				else
				{
					// A string outside the five names raises this Lua error.
					return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.VideoCaptureOverlayState!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.VideoCaptureOverlayState! Expect number or string, got + " + lua_type);
			}
			return 1;
        }
    }
}
