/*
 * Registers BRIDAVEXItemType with a Lua state, so scripts can read NONE, CURRENCY, CARD,
 * CARD_CHIP, RUNE_CHIP and ITEM from the class table and call __CastFrom. __CastFrom reads its
 * first argument and checks whether it is a number or a string. It then pushes a matching
 * BRIDAVEXItemType as its single result, or raises a Lua error.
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
    /// Exposes BRIDAVEXItemType to Lua as a table of named values plus a __CastFrom converter; values
    /// of this type carry no members of their own.
    /// </summary>
    public class BRIDAVEXItemTypeWrap 
    {
		public BRIDAVEXItemTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXItemType);
			// Object registration is opened and closed with every count at zero and every callback
			// null, so no instance members are attached.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Seven fields: the six values registered next plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXItemType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CURRENCY", BRIDAVEXItemType.CURRENCY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CARD", BRIDAVEXItemType.CARD);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CARD_CHIP", BRIDAVEXItemType.CARD_CHIP);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RUNE_CHIP", BRIDAVEXItemType.RUNE_CHIP);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ITEM", BRIDAVEXItemType.ITEM);
            
			
            
			// __CastFrom sits on the class table, so Lua calls it as
			// BRIDAVEXItemType.__CastFrom(x), with x at stack index 1.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			// The translator is looked up on each call, from the Lua state passed in.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast without checking that it names a member, so 42 yields an
                // unnamed BRIDAVEXItemType value.
                translator.PushBRIDAVEXItemType(L, (BRIDAVEXItemType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.NONE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CURRENCY"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.CURRENCY);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CARD"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.CARD);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CARD_CHIP"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.CARD_CHIP);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "RUNE_CHIP"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.RUNE_CHIP);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ITEM"))
				{
					translator.PushBRIDAVEXItemType(L, BRIDAVEXItemType.ITEM);
				}
				else
				{
					// A string outside the six names, such as "GOLD", ends with this error instead
					// of a result.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXItemType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXItemType! Expect number or string, got + " + lua_type);
            }
            
            // Reached only after one of the push branches, so exactly one value is on the stack
            // for Lua.
            return 1;
        }
	}
}
