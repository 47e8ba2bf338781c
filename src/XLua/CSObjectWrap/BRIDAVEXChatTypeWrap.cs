/*
 * Publishes the BRIDAVEXChatType enum to a Lua state through xLua. __Register fills a class table
 * with the named values and a __CastFrom function. Lua code calls __CastFrom to turn a number or a
 * name into an enum value on the stack.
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
    /// Exposes BRIDAVEXChatType to Lua: the channels Sys, ROOM and TEAM plus __CastFrom.
    /// </summary>
    public class BRIDAVEXChatTypeWrap 
    {
		public BRIDAVEXChatTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXChatType);
			// All four zero counts mean that values of this type get no instance methods, getters
			// or setters in Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 4 matches the fields added below: three named values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Sys", BRIDAVEXChatType.Sys);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ROOM", BRIDAVEXChatType.ROOM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEAM", BRIDAVEXChatType.TEAM);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		/// <summary>
		/// Lets native Lua call this static method as a lua_CSFunction in AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number path skips validation, so any integer becomes an BRIDAVEXChatType.
                translator.PushBRIDAVEXChatType(L, (BRIDAVEXChatType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "Sys"))
				{
					translator.PushBRIDAVEXChatType(L, BRIDAVEXChatType.Sys);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ROOM"))
				{
					translator.PushBRIDAVEXChatType(L, BRIDAVEXChatType.ROOM);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TEAM"))
				{
					translator.PushBRIDAVEXChatType(L, BRIDAVEXChatType.TEAM);
				}
				else
				{
					// A string that names no registered value, such as "WORLD", raises a Lua error
					// and pushes nothing.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXChatType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXChatType! Expect number or string, got + " + lua_type);
            }
            
            // One result, the pushed enum value, is returned to Lua.
            return 1;
        }
	}
}
