/*
 * Makes Unity.Networking.BackgroundDownloadStatus readable from Lua. Downloading, Done and Failed
 * become fields of the class table, beside a __CastFrom converter that accepts a number or one of
 * those three names. Instance registration adds no members. The converter raises a Lua error for
 * an unknown name or for a value that is neither number nor string.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static-only wrapper that registers the enum and converts values from Lua.
    /// </summary>
    public class UnityNetworkingBackgroundDownloadStatusWrap 
    {
        /// <summary>
        /// Looks up the translator for L, then registers the instance side before the class side.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(Unity.Networking.BackgroundDownloadStatus), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(Unity.Networking.BackgroundDownloadStatus), L, translator, null, null, null, null, null);

			// The 4 is the three values and __CastFrom.
			Utils.BeginClassRegister(typeof(Unity.Networking.BackgroundDownloadStatus), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Downloading", Unity.Networking.BackgroundDownloadStatus.Downloading);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Done", Unity.Networking.BackgroundDownloadStatus.Done);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Failed", Unity.Networking.BackgroundDownloadStatus.Failed);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(Unity.Networking.BackgroundDownloadStatus), L, translator);
        }

		
		/// <summary>
		/// A static reference keeps the delegate from being collected while Lua holds it.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only argument 1 is read.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // For example, a call with 7 pushes (BackgroundDownloadStatus)7, even though only
                // three names are registered.
                translator.PushUnityNetworkingBackgroundDownloadStatus(L, (Unity.Networking.BackgroundDownloadStatus)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Tries "Downloading", "Done" and "Failed" in turn. Any other string raises the
                // invalid string error.
                if(LuaAPI.xlua_is_eq_str(L, 1, "Downloading"))
                    translator.PushUnityNetworkingBackgroundDownloadStatus(L, Unity.Networking.BackgroundDownloadStatus.Downloading);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Done"))
                    translator.PushUnityNetworkingBackgroundDownloadStatus(L, Unity.Networking.BackgroundDownloadStatus.Done);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Failed"))
                    translator.PushUnityNetworkingBackgroundDownloadStatus(L, Unity.Networking.BackgroundDownloadStatus.Failed);
                else return LuaAPI.luaL_error(L, "invalid string for Unity.Networking.BackgroundDownloadStatus!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for Unity.Networking.BackgroundDownloadStatus! Expect number or string, got + " + lua_type);
			
			// Returns the single pushed status to Lua.
			return 1;
		}
		
	}
}
