/*
 * Makes BRIDAVEXItemUseType usable from Lua. __Register builds the class table with NONE, CHOOSE
 * and REWARD plus a __CastFrom function. __CastFrom turns a Lua number or one of those names into
 * an enum value and pushes it back to the script.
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
    /// Lua-side view of BRIDAVEXItemUseType: three named values on the class table and __CastFrom to
    /// convert a number or a name.
    /// </summary>
    public class BRIDAVEXItemUseTypeWrap 
    {
		public BRIDAVEXItemUseTypeWrap()
		{
		}
        
        
        
		
		/// <summary>
		/// Both registration phases are given the same type, state and translator. The object phase
		/// is opened and closed with nothing in between, so instances expose no members.
		/// </summary>
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXItemUseType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The count of four covers three values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXItemUseType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHOOSE", BRIDAVEXItemUseType.CHOOSE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REWARD", BRIDAVEXItemUseType.REWARD);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 is x in BRIDAVEXItemUseType.__CastFrom(x); nil, tables and booleans fall
            // through to the final error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number path never fails: for example, 5 pushes a BRIDAVEXItemUseType of 5
                // even though only three names are registered.
                translator.PushBRIDAVEXItemUseType(L, (BRIDAVEXItemUseType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushBRIDAVEXItemUseType(L, BRIDAVEXItemUseType.NONE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CHOOSE"))
				{
					translator.PushBRIDAVEXItemUseType(L, BRIDAVEXItemUseType.CHOOSE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "REWARD"))
				{
					translator.PushBRIDAVEXItemUseType(L, BRIDAVEXItemUseType.REWARD);
				}
				else
				{
					// An unknown name raises an error here; the number path above has no such
					// check.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXItemUseType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXItemUseType! Expect number or string, got + " + lua_type);
            }
            
            // Returning 1 tells Lua that the one pushed value is the call's result.
            return 1;
        }
	}
}
