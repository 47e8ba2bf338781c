/*
 * Gives Lua scripts access to BRIDAVEXDifficulty. __Register puts NONE, EASY, NORMAL and CRAZY on
 * the class table alongside __CastFrom. __CastFrom maps its single argument to an enum value, or
 * raises a Lua error.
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
    /// Lets Lua read the four BRIDAVEXDifficulty levels and convert a number or a name with __CastFrom.
    /// </summary>
    public class BRIDAVEXDifficultyWrap 
    {
		public BRIDAVEXDifficultyWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	// Fetches the translator for this Lua state from the shared pool; the registration
        	// calls below go through it.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXDifficulty);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Five class fields are reserved here: the four levels and __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXDifficulty.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EASY", BRIDAVEXDifficulty.EASY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NORMAL", BRIDAVEXDifficulty.NORMAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CRAZY", BRIDAVEXDifficulty.CRAZY);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // A Lua number is read as an integer and cast straight to BRIDAVEXDifficulty with no
            // membership check, so a value outside the four levels still comes back as an enum.
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushBRIDAVEXDifficulty(L, (BRIDAVEXDifficulty)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				// Each branch compares argument 1 with one registered name; for "NORMAL" the first
				// two tests fail and the third pushes NORMAL.
				if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushBRIDAVEXDifficulty(L, BRIDAVEXDifficulty.NONE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "EASY"))
				{
					translator.PushBRIDAVEXDifficulty(L, BRIDAVEXDifficulty.EASY);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "NORMAL"))
				{
					translator.PushBRIDAVEXDifficulty(L, BRIDAVEXDifficulty.NORMAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CRAZY"))
				{
					translator.PushBRIDAVEXDifficulty(L, BRIDAVEXDifficulty.CRAZY);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXDifficulty!");
				}
			}
            else
            {
                // Booleans, nil, tables and any other argument that is not a number or a string
                // end here, with the LuaTypes name appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXDifficulty! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}
