/*
 * Exposes the BRIDAVEXBuildingType enum to Lua through xLua. __Register must run on a Lua state
 * before scripts use the type: it leaves the instance side empty and fills the class table with
 * the three enum members plus a __CastFrom function. __CastFrom takes a number or a member-name
 * string from Lua and returns the matching enum value. Both methods fetch the ObjectTranslator
 * tied to the state they are called with.
 */
using System;
using XLua;
using Lua = XLua.LuaDLL.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for BRIDAVEXBuildingType.
    /// </summary>
    public class BRIDAVEXBuildingTypeWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXBuildingType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // The field count 4 matches the three members below plus __CastFrom, so it must change
		    // with any member added.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NormalBuilding", BRIDAVEXBuildingType.NormalBuilding);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SoldierBuilding", BRIDAVEXBuildingType.SoldierBuilding);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroBuilding", BRIDAVEXBuildingType.HeroBuilding);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        
        
		
		
        
        
        
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only the first argument is read. A numeric string such as "2" has type string here,
			// so it goes to the name checks and fails.
			LuaTypes lua_type = Lua.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// There is no range check, so any integer becomes an BRIDAVEXBuildingType, named or
				// not.
				translator.PushBRIDAVEXBuildingType(L, (BRIDAVEXBuildingType)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				if (Lua.xlua_is_eq_str(L, 1, "NormalBuilding"))
				{
					translator.PushBRIDAVEXBuildingType(L, BRIDAVEXBuildingType.NormalBuilding);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "SoldierBuilding"))
				{
					translator.PushBRIDAVEXBuildingType(L, BRIDAVEXBuildingType.SoldierBuilding);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "HeroBuilding"))
				{
					translator.PushBRIDAVEXBuildingType(L, BRIDAVEXBuildingType.HeroBuilding);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBuildingType!");
				}
			}
			else
			{
				// nil, booleans, tables and userdata all land here and raise a Lua error instead
				// of returning a value.
				return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBuildingType! Expect number or string, got + " + lua_type);
			}
			
			return 1;
		}
		
		
		
		
		
		
    }
}
