/*
 * Binds BRIDAVEXRefreshType into Lua. __Register puts DAILY_SHOP, RUNE_SHOP and
 * REST_CHIP_BUY_COUNT on the class table. __CastFrom converts a Lua number or one of those three
 * names into the enum, and raises a Lua error for anything else.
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
    /// Exposes BRIDAVEXRefreshType to Lua with its three names and a __CastFrom converter; no NONE
    /// member is registered to fall back on.
    /// </summary>
    public class BRIDAVEXRefreshTypeWrap 
    {
		public BRIDAVEXRefreshTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	// The translator for L is fetched first, because RegisterObject and both End calls
        	// take it as an argument.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXRefreshType);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Three values plus __CastFrom give the count of 4.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DAILY_SHOP", BRIDAVEXRefreshType.DAILY_SHOP);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RUNE_SHOP", BRIDAVEXRefreshType.RUNE_SHOP);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "REST_CHIP_BUY_COUNT", BRIDAVEXRefreshType.REST_CHIP_BUY_COUNT);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		/// <summary>
		/// Marks this method as a native-callable lua_CSFunction, so Lua can call back into C# on
		/// AOT targets.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast unchecked; 0, for example, yields an enum value even if none
                // of the three names has that value.
                translator.PushBRIDAVEXRefreshType(L, (BRIDAVEXRefreshType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "DAILY_SHOP"))
				{
					translator.PushBRIDAVEXRefreshType(L, BRIDAVEXRefreshType.DAILY_SHOP);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "RUNE_SHOP"))
				{
					translator.PushBRIDAVEXRefreshType(L, BRIDAVEXRefreshType.RUNE_SHOP);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "REST_CHIP_BUY_COUNT"))
				{
					translator.PushBRIDAVEXRefreshType(L, BRIDAVEXRefreshType.REST_CHIP_BUY_COUNT);
				}
				else
				{
					// On the string path, only "DAILY_SHOP", "RUNE_SHOP" and "REST_CHIP_BUY_COUNT"
					// avoid this error.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXRefreshType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXRefreshType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}
