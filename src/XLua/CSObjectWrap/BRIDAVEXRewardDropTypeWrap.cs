/*
 * Exposes BRIDAVEXRewardDropType to a Lua state. __Register adds PROBABILITY and WEIGHT to the
 * class table along with a __CastFrom function. __CastFrom returns the enum value for a given
 * number or name.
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
    /// Lua view of BRIDAVEXRewardDropType with PROBABILITY, WEIGHT and __CastFrom.
    /// </summary>
    public class BRIDAVEXRewardDropTypeWrap 
    {
		public BRIDAVEXRewardDropTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXRewardDropType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The count of 3 covers PROBABILITY, WEIGHT and __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PROBABILITY", BRIDAVEXRewardDropType.PROBABILITY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WEIGHT", BRIDAVEXRewardDropType.WEIGHT);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		/// <summary>
		/// Lets native Lua call this static method on AOT platforms.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read; any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a range check, so 2 and -1 both come back as
                // BRIDAVEXRewardDropType values.
                translator.PushBRIDAVEXRewardDropType(L, (BRIDAVEXRewardDropType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				// "PROBABILITY" is tested first, then "WEIGHT"; each match pushes its constant and
				// falls through to return 1.
				if (LuaAPI.xlua_is_eq_str(L, 1, "PROBABILITY"))
				{
					translator.PushBRIDAVEXRewardDropType(L, BRIDAVEXRewardDropType.PROBABILITY);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "WEIGHT"))
				{
					translator.PushBRIDAVEXRewardDropType(L, BRIDAVEXRewardDropType.WEIGHT);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXRewardDropType!");
				}
			}
            else
            {
                // Any other Lua type, nil included, raises this error with the LuaTypes name in
                // the message.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXRewardDropType! Expect number or string, got + " + lua_type);
            }
            
            // The result is one value, the pushed enum.
            return 1;
        }
	}
}
