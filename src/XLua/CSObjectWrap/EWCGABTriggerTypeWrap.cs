/*
 * Exposes EWCGABTriggerType to Lua by publishing its five members, NONE through PRINT, on a class
 * table next to a __CastFrom converter, with no members on instances. __CastFrom turns a number or
 * one of the five names into the enum via the ObjectTranslator bound to the calling Lua state, and
 * raises a Lua error otherwise.
 */
using System;
using XLua;
using Lua = XLua.LuaDLL.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class EWCGABTriggerTypeWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EWCGABTriggerType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // Six fields: the five constants plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EWCGABTriggerType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SET_AB_V", EWCGABTriggerType.SET_AB_V);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHG_AB_VALUE", EWCGABTriggerType.CHG_AB_VALUE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "START_TIMER", EWCGABTriggerType.START_TIMER);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PRINT", EWCGABTriggerType.PRINT);
			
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
				// Numbers are not range-checked, so a value outside the five members, say 42,
				// becomes an unnamed EWCGABTriggerType.
				translator.PushEWCGABTriggerType(L, (EWCGABTriggerType)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are compared exactly. "SET_AB_V" and "CHG_AB_VALUE" are the accepted
				// spellings, and "SET_AB_VALUE" would fall through to the error.
				if (Lua.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushEWCGABTriggerType(L, EWCGABTriggerType.NONE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "SET_AB_V"))
				{
					translator.PushEWCGABTriggerType(L, EWCGABTriggerType.SET_AB_V);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CHG_AB_VALUE"))
				{
					translator.PushEWCGABTriggerType(L, EWCGABTriggerType.CHG_AB_VALUE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "START_TIMER"))
				{
					translator.PushEWCGABTriggerType(L, EWCGABTriggerType.START_TIMER);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "PRINT"))
				{
					translator.PushEWCGABTriggerType(L, EWCGABTriggerType.PRINT);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for EWCGABTriggerType!");
				}
			}
			else
			{
				// Wrong-typed input raises a Lua error naming the LuaTypes value received.
				return LuaAPI.luaL_error(L, "invalid lua type for EWCGABTriggerType! Expect number or string, got + " + lua_type);
			}
			
			// One value, the pushed enum, is returned to Lua.
			return 1;
		}
		
		
		
		
		
		
    }
}
