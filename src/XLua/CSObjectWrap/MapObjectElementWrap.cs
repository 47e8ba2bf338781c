/*
 * Registers MapObjectElement with a Lua state as thirteen named constants on its class table, from
 * None through WorldCity, together with a __CastFrom converter. Instance registration passes zero
 * counts, so the type's values have no Lua-side members. When called from Lua, __CastFrom looks at
 * argument 1 only. A number is cast straight to the enum, and a string is checked against the
 * thirteen names in declaration order. Anything else, or an unmatched string, raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members: registration plus the converter callback.
    /// </summary>
    public class MapObjectElementWrap 
    {
        /// <summary>
        /// Finds the translator for L, registers the empty instance side, then fills the class
        /// table and closes it with EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(MapObjectElement), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(MapObjectElement), L, translator, null, null, null, null, null);

			// 14 is the thirteen values plus __CastFrom.
			Utils.BeginClassRegister(typeof(MapObjectElement), L, null, 14, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", MapObjectElement.None);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Mountain", MapObjectElement.Mountain);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "City", MapObjectElement.City);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Capital", MapObjectElement.Capital);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Town", MapObjectElement.Town);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Village", MapObjectElement.Village);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Farmland", MapObjectElement.Farmland);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sawmill", MapObjectElement.Sawmill);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Quarry", MapObjectElement.Quarry);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Smelters", MapObjectElement.Smelters);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GoldMine", MapObjectElement.GoldMine);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Monster", MapObjectElement.Monster);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldCity", MapObjectElement.WorldCity);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(MapObjectElement), L, translator);
        }

		
		/// <summary>
		/// The static field stops the delegate from being garbage-collected while native Lua keeps
		/// its pointer.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		/// <summary>
		/// Marked as a native callback so ahead-of-time builds such as IL2CPP can call it from Lua.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The Lua type of argument 1 picks the branch.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // No range check: any integer yields a MapObjectElement, named or not.
                translator.PushMapObjectElement(L, (MapObjectElement)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Comparisons run top to bottom, so "WorldCity", the last of thirteen, matches
                // only after twelve failed comparisons. A string matching none of them raises
                // "invalid string" instead.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushMapObjectElement(L, MapObjectElement.None);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Mountain"))
                    translator.PushMapObjectElement(L, MapObjectElement.Mountain);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "City"))
                    translator.PushMapObjectElement(L, MapObjectElement.City);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Capital"))
                    translator.PushMapObjectElement(L, MapObjectElement.Capital);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Town"))
                    translator.PushMapObjectElement(L, MapObjectElement.Town);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Village"))
                    translator.PushMapObjectElement(L, MapObjectElement.Village);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Farmland"))
                    translator.PushMapObjectElement(L, MapObjectElement.Farmland);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Sawmill"))
                    translator.PushMapObjectElement(L, MapObjectElement.Sawmill);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Quarry"))
                    translator.PushMapObjectElement(L, MapObjectElement.Quarry);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Smelters"))
                    translator.PushMapObjectElement(L, MapObjectElement.Smelters);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "GoldMine"))
                    translator.PushMapObjectElement(L, MapObjectElement.GoldMine);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Monster"))
                    translator.PushMapObjectElement(L, MapObjectElement.Monster);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "WorldCity"))
                    translator.PushMapObjectElement(L, MapObjectElement.WorldCity);
                else return LuaAPI.luaL_error(L, "invalid string for MapObjectElement!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for MapObjectElement! Expect number or string, got + " + lua_type);
			
			// Returns 1 because exactly one value was pushed.
			return 1;
		}
		
	}
}
