/*
 * Binds EWCGABVariableType for Lua. __Register places its six members and __CastFrom in the class
 * table and registers no instance members, and __CastFrom converts a Lua number or member name
 * into the enum. Both steps go through the ObjectTranslator bound to the Lua state passed in, and
 * __CastFrom is reached through the table that __Register fills.
 */
using System;
using XLua;
using Lua = XLua.LuaDLL.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class EWCGABVariableTypeWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EWCGABVariableType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Seven fields: six constants and __CastFrom. Adding a member means raising this count
		    // and adding a matching string branch in __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			// This enum shares NONE, NUM, RND and AB_VALUE with BRIDAVEXTeamVariableType by name only.
			// Each class table returns values of its own enum.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EWCGABVariableType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NUM", EWCGABVariableType.NUM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RND", EWCGABVariableType.RND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AB_VALUE", EWCGABVariableType.AB_VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "POS_CS_C", EWCGABVariableType.POS_CS_C);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TS_COST", EWCGABVariableType.TS_COST);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        
        
		
		
        
        
        
		
		/// <summary>
		/// Marked as a LuaCSFunction callback so native Lua can call it in ahead-of-time builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = Lua.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Any integer is cast without a range check, so -1 yields (EWCGABVariableType)(-1)
				// rather than an error.
				translator.PushEWCGABVariableType(L, (EWCGABVariableType)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Only these six names are accepted. A name found only in the team enum, such as
				// "TEAM_PRO", is rejected here.
				if (Lua.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.NONE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "NUM"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.NUM);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "RND"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.RND);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "AB_VALUE"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.AB_VALUE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "POS_CS_C"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.POS_CS_C);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "TS_COST"))
				{
					translator.PushEWCGABVariableType(L, EWCGABVariableType.TS_COST);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for EWCGABVariableType!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for EWCGABVariableType! Expect number or string, got + " + lua_type);
			}
			
			// Single result: the enum value pushed above.
			return 1;
		}
		
		
		
		
		
		
    }
}
