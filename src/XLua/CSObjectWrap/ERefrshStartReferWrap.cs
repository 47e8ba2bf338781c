/*
 * Publishes the ERefrshStartRefer enum to Lua. __Register adds NOW_WEEk, NOW_DAY, NOW_HOUR and
 * NOW_SEC to the class table, plus __CastFrom. __CastFrom converts a number or one of those names
 * into an ERefrshStartRefer and pushes it back to Lua.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
using XLua;
using UnityEngine;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members; the public constructor does nothing.
    /// </summary>
    public class ERefrshStartReferWrap 
    {
		public ERefrshStartReferWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ERefrshStartRefer);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Five fields: four values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			// The Lua key is spelled "NOW_WEEk" with a lowercase final k, and Lua table keys must
			// match exactly, so scripts must use that spelling.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOW_WEEk", ERefrshStartRefer.NOW_WEEk);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOW_DAY", ERefrshStartRefer.NOW_DAY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOW_HOUR", ERefrshStartRefer.NOW_HOUR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOW_SEC", ERefrshStartRefer.NOW_SEC);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			// Looked up on each call from the Lua state L.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast without checking that it names one of the four members.
                translator.PushERefrshStartRefer(L, (ERefrshStartRefer)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				// The string test uses the same "NOW_WEEk" spelling as the class-table key.
				if (LuaAPI.xlua_is_eq_str(L, 1, "NOW_WEEk"))
				{
					translator.PushERefrshStartRefer(L, ERefrshStartRefer.NOW_WEEk);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "NOW_DAY"))
				{
					translator.PushERefrshStartRefer(L, ERefrshStartRefer.NOW_DAY);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "NOW_HOUR"))
				{
					translator.PushERefrshStartRefer(L, ERefrshStartRefer.NOW_HOUR);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "NOW_SEC"))
				{
					translator.PushERefrshStartRefer(L, ERefrshStartRefer.NOW_SEC);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for ERefrshStartRefer!");
				}
			}
            else
            {
                // Arguments that are not numbers or strings raise this error, which names the
                // LuaTypes value received.
                return LuaAPI.luaL_error(L, "invalid lua type for ERefrshStartRefer! Expect number or string, got + " + lua_type);
            }
            
            // Returns one result to Lua.
            return 1;
        }
	}
}
