/*
 * Gives Lua scripts access to SLGGame.WorldCityState. Its five values, Normal, Battle, Safe, Close
 * and Truce, are placed on a class table, and __CastFrom converts a number or any of those names
 * into the enum value returned to the script.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameWorldCityStateWrap
    {
        /// <summary>
        /// Cached delegate for __CastFrom, kept in a static field so it is not collected while Lua
        /// holds its pointer.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.WorldCityState);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// Six class entries: the five states and __CastFrom.
		Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Normal", SLGGame.WorldCityState.Normal );
            Utils.RegisterObject(L, translator, -4, "Battle", SLGGame.WorldCityState.Battle );
            Utils.RegisterObject(L, translator, -4, "Safe", SLGGame.WorldCityState.Safe );
            Utils.RegisterObject(L, translator, -4, "Close", SLGGame.WorldCityState.Close );
            Utils.RegisterObject(L, translator, -4, "Truce", SLGGame.WorldCityState.Truce );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            // Fetches the translator for this Lua state, which does the work of pushing the enum
            // onto the stack in every branch below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                // For example, __CastFrom(2) pushes (WorldCityState)2, whichever member, if any,
                // carries that value.
                translator.PushSLGGameWorldCityState(L, (SLGGame.WorldCityState)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				// Only strings spelled exactly as a member name are accepted.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Normal")) 
				{
					translator.PushSLGGameWorldCityState(L, SLGGame.WorldCityState.Normal);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Battle")) 
				{
					translator.PushSLGGameWorldCityState(L, SLGGame.WorldCityState.Battle);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Safe")) 
				{
					translator.PushSLGGameWorldCityState(L, SLGGame.WorldCityState.Safe);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Close")) 
				{
					translator.PushSLGGameWorldCityState(L, SLGGame.WorldCityState.Close);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Truce")) 
				{
					translator.PushSLGGameWorldCityState(L, SLGGame.WorldCityState.Truce);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.WorldCityState!");
				}
			}
            else
            {
			    // Arguments that are neither numbers nor strings, such as a table or nil, raise a
			    // Lua error that reports the received type.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.WorldCityState! Expect number or string, got + " + type);
            }
            return 1;
        }
    }
}
