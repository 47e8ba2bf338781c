/*
 * Makes SLGGame.RadarSearchType usable from Lua. Registration publishes Monster, Resource and
 * Player on a class table, and __CastFrom maps a number or one of those names to the enum value it
 * pushes back to the script.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameRadarSearchTypeWrap
    {
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.RadarSearchType);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// The class-field count 4 covers the three values and __CastFrom; the -4 passed below is a
		// stack index relative to the top that reaches the class table set up by
		// BeginClassRegister.
		Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Monster", SLGGame.RadarSearchType.Monster );
            Utils.RegisterObject(L, translator, -4, "Resource", SLGGame.RadarSearchType.Resource );
            Utils.RegisterObject(L, translator, -4, "Player", SLGGame.RadarSearchType.Player );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Marks the method as a callback from native code, which ahead-of-time compiled builds
        /// need before Lua can invoke it through a function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRadarSearchType(L, (SLGGame.RadarSearchType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				// Comparison is against exact member names, so "monster" or a padded string fails
				// and reaches the error below.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Monster")) 
				{
					translator.PushSLGGameRadarSearchType(L, SLGGame.RadarSearchType.Monster);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Resource")) 
				{
					translator.PushSLGGameRadarSearchType(L, SLGGame.RadarSearchType.Resource);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Player")) 
				{
					translator.PushSLGGameRadarSearchType(L, SLGGame.RadarSearchType.Player);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.RadarSearchType!");
				}
			}
            else
            {
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RadarSearchType! Expect number or string, got + " + type);
            }
            // Tells Lua that one value, the enum, was returned.
            return 1;
        }
    }
}
