/*
 * Publishes SLGGame.WorldMapResState to Lua with the same four names as PlayerCityRelation: None,
 * Mine, Guild and Enemy. It is still a separate type with its own class table and its own
 * __CastFrom, so a value produced here is a WorldMapResState, not a PlayerCityRelation.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameWorldMapResStateWrap
    {
        /// <summary>
        /// Static delegate, kept alive for the native side that receives it in RegisterFunc.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.WorldMapResState);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// 5 counts the four values plus __CastFrom.
		Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.WorldMapResState.None );
            Utils.RegisterObject(L, translator, -4, "Mine", SLGGame.WorldMapResState.Mine );
            Utils.RegisterObject(L, translator, -4, "Guild", SLGGame.WorldMapResState.Guild );
            Utils.RegisterObject(L, translator, -4, "Enemy", SLGGame.WorldMapResState.Enemy );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                // The integer from Lua is cast unchecked, so a number matching no named member is
                // still pushed.
                translator.PushSLGGameWorldMapResState(L, (SLGGame.WorldMapResState)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				// Name matching is exact and case-sensitive; the first equal name selects the
				// value.
				if (LuaAPI.xlua_is_eq_str(L, 1, "None")) 
				{
					translator.PushSLGGameWorldMapResState(L, SLGGame.WorldMapResState.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Mine")) 
				{
					translator.PushSLGGameWorldMapResState(L, SLGGame.WorldMapResState.Mine);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild")) 
				{
					translator.PushSLGGameWorldMapResState(L, SLGGame.WorldMapResState.Guild);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Enemy")) 
				{
					translator.PushSLGGameWorldMapResState(L, SLGGame.WorldMapResState.Enemy);
				}
				else
				{
					// Strings outside the four names, such as "mine", stop with a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.WorldMapResState!");
				}
			}
            else
            {
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.WorldMapResState! Expect number or string, got + " + type);
            }
            // Reports one result to Lua.
            return 1;
        }
    }
}
