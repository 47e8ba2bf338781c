/*
 * Binds the EWCGABActionRes enum for Lua scripts. __Register publishes FAIL, DEAL_SUC, DONE_SUC
 * and INVALID as class-table fields, adds __CastFrom, and registers nothing on instances.
 * __CastFrom converts a Lua number or one of those four names into the enum through the
 * ObjectTranslator of the calling state.
 */
using System;
using XLua;
using Lua = XLua.LuaDLL.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class EWCGABActionResWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EWCGABActionRes);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Five fields: the four members and __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FAIL", EWCGABActionRes.FAIL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEAL_SUC", EWCGABActionRes.DEAL_SUC);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_SUC", EWCGABActionRes.DONE_SUC);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INVALID", EWCGABActionRes.INVALID);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        
        
		
		
        
        
        
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = Lua.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Integers are cast without checking, so a value that matches none of the four
				// members still comes back as an EWCGABActionRes.
				translator.PushEWCGABActionRes(L, (EWCGABActionRes)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				if (Lua.xlua_is_eq_str(L, 1, "FAIL"))
				{
					translator.PushEWCGABActionRes(L, EWCGABActionRes.FAIL);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEAL_SUC"))
				{
					translator.PushEWCGABActionRes(L, EWCGABActionRes.DEAL_SUC);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DONE_SUC"))
				{
					translator.PushEWCGABActionRes(L, EWCGABActionRes.DONE_SUC);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "INVALID"))
				{
					translator.PushEWCGABActionRes(L, EWCGABActionRes.INVALID);
				}
				else
				{
					// A string that names none of the four members raises this error, and so does
					// a name with different letter case, such as "fail".
					return LuaAPI.luaL_error(L, "invalid string for EWCGABActionRes!");
				}
			}
			else
			{
				return LuaAPI.luaL_error(L, "invalid lua type for EWCGABActionRes! Expect number or string, got + " + lua_type);
			}
			
			// Reached only after a push, so the one result is always the enum value.
			return 1;
		}
		
		
		
		
		
		
    }
}
