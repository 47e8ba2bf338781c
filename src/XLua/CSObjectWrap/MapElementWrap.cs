/*
 * Exposes MapElement to Lua with ten named constants on its class table: None, five terrains and
 * four Side variants, plus a __CastFrom converter. __Register first sets up the instance side with
 * no members, then registers each value and the converter. __CastFrom takes a number or one of the
 * ten names and pushes the matching enum value through the ObjectTranslator for that Lua state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class MapElementWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(MapElement), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(MapElement), L, translator, null, null, null, null, null);

			// 11 counts the ten values plus __CastFrom.
			Utils.BeginClassRegister(typeof(MapElement), L, null, 11, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", MapElement.None);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GrassLand", MapElement.GrassLand);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Water", MapElement.Water);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Desert", MapElement.Desert);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Lava", MapElement.Lava);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Snowfield", MapElement.Snowfield);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WaterSide", MapElement.WaterSide);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DesertSide", MapElement.DesertSide);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LavaSide", MapElement.LavaSide);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SnowSide", MapElement.SnowSide);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(MapElement), L, translator);
        }

		
		/// <summary>
		/// Kept in a static field so the delegate given to native Lua stays alive.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only index 1 is inspected. Non-number, non-string arguments reach the final branch
			// and raise an error.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // The number is cast as is, so a call with 42 pushes (MapElement)42 even when no
                // name carries that value.
                translator.PushMapElement(L, (MapElement)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared one after another in this order, so "SnowSide" passes nine
                // failed comparisons before it matches. Unknown strings raise a Lua error.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushMapElement(L, MapElement.None);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "GrassLand"))
                    translator.PushMapElement(L, MapElement.GrassLand);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Water"))
                    translator.PushMapElement(L, MapElement.Water);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Desert"))
                    translator.PushMapElement(L, MapElement.Desert);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Lava"))
                    translator.PushMapElement(L, MapElement.Lava);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Snowfield"))
                    translator.PushMapElement(L, MapElement.Snowfield);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "WaterSide"))
                    translator.PushMapElement(L, MapElement.WaterSide);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DesertSide"))
                    translator.PushMapElement(L, MapElement.DesertSide);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "LavaSide"))
                    translator.PushMapElement(L, MapElement.LavaSide);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "SnowSide"))
                    translator.PushMapElement(L, MapElement.SnowSide);
                else return LuaAPI.luaL_error(L, "invalid string for MapElement!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for MapElement! Expect number or string, got + " + lua_type);
			
			// One result, the pushed MapElement, is reported to Lua.
			return 1;
		}
		
	}
}
