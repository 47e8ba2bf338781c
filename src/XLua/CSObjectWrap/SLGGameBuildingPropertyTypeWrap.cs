/*
 * Registers SLGGame.BuildingPropertyType with an xLua state. The class table gets the eight
 * members as named constants plus a __CastFrom converter that maps a Lua integer or member name to
 * the enum and pushes it. Each method looks up the ObjectTranslator for the state it is given, so
 * __Register has to run on that state before Lua code reads the class.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameBuildingPropertyTypeWrap
    {
		
        public SLGGameBuildingPropertyTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			// The translator is looked up per Lua state, so the same wrapper serves each state
			// with that state's own translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance members are registered: all counts are zero and every callback passed to
            // EndObjectRegister is null.
            Utils.BeginObjectRegister(typeof(SLGGame.BuildingPropertyType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.BuildingPropertyType), L, translator, null, null, null, null, null);
			
            // The count 9 equals the entries added before EndClassRegister, eight constants plus
            // __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.BuildingPropertyType), L, null, 9, 0, 0);
            // -4 is the class table that BeginClassRegister left on the stack; each constant
            // becomes a field of it under the quoted name.
            Utils.RegisterObject(L, translator, -4, "None"	, SLGGame.BuildingPropertyType.None);
            Utils.RegisterObject(L, translator, -4, "DefaultBuilding"	, SLGGame.BuildingPropertyType.DefaultBuilding);
            Utils.RegisterObject(L, translator, -4, "BuildingResource"	, SLGGame.BuildingPropertyType.BuildingResource);
            Utils.RegisterObject(L, translator, -4, "BuildingSoldier"	, SLGGame.BuildingPropertyType.BuildingSoldier);
            Utils.RegisterObject(L, translator, -4, "BuildingWarehouse"	, SLGGame.BuildingPropertyType.BuildingWarehouse);
            Utils.RegisterObject(L, translator, -4, "BuildingScience"	, SLGGame.BuildingPropertyType.BuildingScience);
            Utils.RegisterObject(L, translator, -4, "BuildingCityWall"	, SLGGame.BuildingPropertyType.BuildingCityWall);
            Utils.RegisterObject(L, translator, -4, "BuildingInsightEye"	, SLGGame.BuildingPropertyType.BuildingInsightEye);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.BuildingPropertyType), L, translator);
            
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method through a function pointer in ahead-of-time
		/// builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No range check: a Lua 42 becomes (SLGGame.BuildingPropertyType)42 whether or not
                // a member has that value.
                translator.PushSLGGameBuildingPropertyType(L, (SLGGame.BuildingPropertyType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared in registration order; "BuildingInsightEye" is reached only
                // after seven failed comparisons.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "DefaultBuilding"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.DefaultBuilding);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingResource"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingResource);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingSoldier"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingSoldier);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingWarehouse"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingWarehouse);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingScience"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingScience);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingCityWall"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingCityWall);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "BuildingInsightEye"))
                {
                    translator.PushSLGGameBuildingPropertyType(L, SLGGame.BuildingPropertyType.BuildingInsightEye);
                }
				else
				{
					// A string that matches no listed name raises a Lua error; luaL_error never
					// returns normally.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.BuildingPropertyType!");
				}
            }
			else
			{
				// Any argument that is neither number nor string, nil included, is rejected with
				// its Lua type in the message.
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.BuildingPropertyType! Expect number or string, got + " + lua_type);
			}
            // One value was pushed, so one result is returned.
            return 1;
        }
	}
}
