/*
 * Makes MapElementLevel usable from Lua. The five names GrassLand, Water, Desert, Lava and
 * Snowfield are set on the class table, and __CastFrom converts a number or one of those names
 * into the enum. Registration creates the instance table, which has no members, before the class
 * table. Both steps look up the same ObjectTranslator for the Lua state passed in.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class MapElementLevelWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(MapElementLevel), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(MapElementLevel), L, translator, null, null, null, null, null);

			// 6 is five values plus __CastFrom.
			Utils.BeginClassRegister(typeof(MapElementLevel), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GrassLand", MapElementLevel.GrassLand);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Water", MapElementLevel.Water);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Desert", MapElementLevel.Desert);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Lava", MapElementLevel.Lava);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Snowfield", MapElementLevel.Snowfield);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(MapElementLevel), L, translator);
        }

		
		/// <summary>
		/// Stored statically so the delegate passed to native Lua is not collected.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only argument 1 decides the branch; extra arguments are ignored.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // For example, a call with 3 pushes (MapElementLevel)3, and nothing checks whether
                // 3 is a named value.
                translator.PushMapElementLevel(L, (MapElementLevel)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the five registered names match. "None" is not among them and raises an
                // error, unlike in MapElement.
                if(LuaAPI.xlua_is_eq_str(L, 1, "GrassLand"))
                    translator.PushMapElementLevel(L, MapElementLevel.GrassLand);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Water"))
                    translator.PushMapElementLevel(L, MapElementLevel.Water);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Desert"))
                    translator.PushMapElementLevel(L, MapElementLevel.Desert);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Lava"))
                    translator.PushMapElementLevel(L, MapElementLevel.Lava);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Snowfield"))
                    translator.PushMapElementLevel(L, MapElementLevel.Snowfield);
                else return LuaAPI.luaL_error(L, "invalid string for MapElementLevel!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for MapElementLevel! Expect number or string, got + " + lua_type);
			
			// Returns 1 for the one pushed value.
			return 1;
		}
		
	}
}
