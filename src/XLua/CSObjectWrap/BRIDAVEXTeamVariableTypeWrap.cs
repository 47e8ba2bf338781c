/*
 * Makes the BRIDAVEXTeamVariableType enum visible to Lua. __Register fills the type's class table
 * with its eleven members and a __CastFrom converter, and registers the object side with no
 * methods, getters or setters. Lua calls __CastFrom to turn a raw number or a member name into
 * this enum; it leaves exactly one value on the stack or raises a Lua error. Both methods resolve
 * the ObjectTranslator for the given state, and __CastFrom is reachable only through the class
 * table __Register builds.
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
    /// Lua binding for BRIDAVEXTeamVariableType.
    /// </summary>
    public class BRIDAVEXTeamVariableTypeWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXTeamVariableType);
			// Zero counts here and the null arrays in EndObjectRegister give an instance metatable
			// with no methods, getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Twelve class fields: the eleven constants registered next and the __CastFrom
		    // function.
		    Utils.BeginClassRegister(type, L, null, 12, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXTeamVariableType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NUM", BRIDAVEXTeamVariableType.NUM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEAM_PRO", BRIDAVEXTeamVariableType.TEAM_PRO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEAM_VALUE", BRIDAVEXTeamVariableType.TEAM_VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RND", BRIDAVEXTeamVariableType.RND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AB_VALUE", BRIDAVEXTeamVariableType.AB_VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPE_GROUP_PRO", BRIDAVEXTeamVariableType.SPE_GROUP_PRO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPE_GROUP_VALUE", BRIDAVEXTeamVariableType.SPE_GROUP_VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPE_GROUP_RES", BRIDAVEXTeamVariableType.SPE_GROUP_RES);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CAMP_PRO", BRIDAVEXTeamVariableType.CAMP_PRO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CAMP_RES", BRIDAVEXTeamVariableType.CAMP_RES);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        
        
		
		
        
        
        
		
		/// <summary>
		/// Marked as a native LuaCSFunction callback so the Lua runtime can call this static
		/// method, including in ahead-of-time builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = Lua.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// A Lua number goes straight to the enum with no range check, so 99 becomes
				// (BRIDAVEXTeamVariableType)99 even if no member has that value.
				translator.PushBRIDAVEXTeamVariableType(L, (BRIDAVEXTeamVariableType)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are compared in the order they were registered. The first exact match is
				// pushed and the later checks are skipped.
				if (Lua.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.NONE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "NUM"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.NUM);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "TEAM_PRO"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.TEAM_PRO);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "TEAM_VALUE"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.TEAM_VALUE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "RND"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.RND);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "AB_VALUE"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.AB_VALUE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "SPE_GROUP_PRO"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.SPE_GROUP_PRO);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "SPE_GROUP_VALUE"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.SPE_GROUP_VALUE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "SPE_GROUP_RES"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.SPE_GROUP_RES);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CAMP_PRO"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.CAMP_PRO);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CAMP_RES"))
				{
					translator.PushBRIDAVEXTeamVariableType(L, BRIDAVEXTeamVariableType.CAMP_RES);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTeamVariableType!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTeamVariableType! Expect number or string, got + " + lua_type);
			}
			
			// One result is returned to Lua: the enum value pushed in whichever branch matched.
			return 1;
		}
		
		
		
		
		
		
    }
}
