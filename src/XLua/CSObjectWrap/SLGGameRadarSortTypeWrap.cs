/*
 * Lets Lua code obtain SLGGame.RadarSortType values in two ways: by reading Native or Inverted
 * from the registered class table, or by passing a number or name string to __CastFrom.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameRadarSortTypeWrap
    {
        /// <summary>
        /// The delegate is cached statically so the reference registered with Lua remains alive for
        /// the life of the class.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.RadarSortType);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// Three class fields: Native, Inverted and __CastFrom.
		Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Native", SLGGame.RadarSortType.Native );
            Utils.RegisterObject(L, translator, -4, "Inverted", SLGGame.RadarSortType.Inverted );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is inspected; any extra arguments are ignored.
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRadarSortType(L, (SLGGame.RadarSortType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "Native")) 
				{
					translator.PushSLGGameRadarSortType(L, SLGGame.RadarSortType.Native);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Inverted")) 
				{
					translator.PushSLGGameRadarSortType(L, SLGGame.RadarSortType.Inverted);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.RadarSortType!");
				}
			}
            else
            {
			    // Reached for tables, booleans, nil and other types that cannot be converted; the
			    // message includes the LuaTypes value received.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RadarSortType! Expect number or string, got + " + type);
            }
            // Tells Lua the function returns the single enum value it pushed.
            return 1;
        }
    }
}
