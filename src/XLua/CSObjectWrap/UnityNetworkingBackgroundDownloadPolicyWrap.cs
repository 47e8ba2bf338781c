/*
 * Lets Lua scripts use Unity.Networking.BackgroundDownloadPolicy. Its four values, Default,
 * UnrestrictedOnly, AllowMetered and AlwaysAllow, are fields of the class table, and __CastFrom
 * turns a number or one of those names into the enum. __Register leaves the instance side without
 * members. The converter pushes its result through the ObjectTranslator looked up for the calling
 * Lua state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static-only bridge between Lua and the Unity.Networking enum.
    /// </summary>
    public class UnityNetworkingBackgroundDownloadPolicyWrap 
    {
        /// <summary>
        /// Registers the empty instance side first, then the class table, using the fully qualified
        /// type throughout.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(Unity.Networking.BackgroundDownloadPolicy), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(Unity.Networking.BackgroundDownloadPolicy), L, translator, null, null, null, null, null);

			// 5 covers the four values plus __CastFrom.
			Utils.BeginClassRegister(typeof(Unity.Networking.BackgroundDownloadPolicy), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Default", Unity.Networking.BackgroundDownloadPolicy.Default);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UnrestrictedOnly", Unity.Networking.BackgroundDownloadPolicy.UnrestrictedOnly);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AllowMetered", Unity.Networking.BackgroundDownloadPolicy.AllowMetered);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AlwaysAllow", Unity.Networking.BackgroundDownloadPolicy.AlwaysAllow);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(Unity.Networking.BackgroundDownloadPolicy), L, translator);
        }

		
		/// <summary>
		/// Held statically so the callback stays valid for native Lua.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		/// <summary>
		/// Required on this native callback for ahead-of-time targets such as IL2CPP.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only argument 1 is examined; its Lua type chooses between the cast and the name
			// lookup.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // Casts without validation, so an integer with no matching policy name is still
                // pushed.
                translator.PushUnityNetworkingBackgroundDownloadPolicy(L, (Unity.Networking.BackgroundDownloadPolicy)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matches the four policy names in order. An unlisted string gives an error whose
                // message uses the fully qualified type name.
                if(LuaAPI.xlua_is_eq_str(L, 1, "Default"))
                    translator.PushUnityNetworkingBackgroundDownloadPolicy(L, Unity.Networking.BackgroundDownloadPolicy.Default);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "UnrestrictedOnly"))
                    translator.PushUnityNetworkingBackgroundDownloadPolicy(L, Unity.Networking.BackgroundDownloadPolicy.UnrestrictedOnly);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "AllowMetered"))
                    translator.PushUnityNetworkingBackgroundDownloadPolicy(L, Unity.Networking.BackgroundDownloadPolicy.AllowMetered);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "AlwaysAllow"))
                    translator.PushUnityNetworkingBackgroundDownloadPolicy(L, Unity.Networking.BackgroundDownloadPolicy.AlwaysAllow);
                else return LuaAPI.luaL_error(L, "invalid string for Unity.Networking.BackgroundDownloadPolicy!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for Unity.Networking.BackgroundDownloadPolicy! Expect number or string, got + " + lua_type);
			
			// One value is returned to Lua.
			return 1;
		}
		
	}
}
