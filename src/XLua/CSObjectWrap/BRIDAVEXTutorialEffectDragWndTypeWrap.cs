/*
 * Gives Lua scripts the BRIDAVEXTutorialEffectDragWndType enum. __Register puts NONE, ARM, HERO,
 * BUILDING, HERO_SKILL, TEAM_SKILL and SPECIAL_BUILD on the class table together with __CastFrom.
 * Lua code then calls __CastFrom with a number or one of those names. A number is cast directly
 * and a name is matched against the list. Either the enum value is pushed as the single result, or
 * a Lua error is raised.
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
    /// Exposes BRIDAVEXTutorialEffectDragWndType to Lua: seven named drag targets and a __CastFrom
    /// converter.
    /// </summary>
    public class BRIDAVEXTutorialEffectDragWndTypeWrap 
    {
		public BRIDAVEXTutorialEffectDragWndTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	// Every registration call below uses this translator to push the enum constants into
        	// the class table for L.
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BRIDAVEXTutorialEffectDragWndType);
			// No instance methods, getters or setters are registered, which is why the counts are
			// zero and EndObjectRegister receives nulls.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Eight fields: seven values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 8, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXTutorialEffectDragWndType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ARM", BRIDAVEXTutorialEffectDragWndType.ARM);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HERO", BRIDAVEXTutorialEffectDragWndType.HERO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BUILDING", BRIDAVEXTutorialEffectDragWndType.BUILDING);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HERO_SKILL", BRIDAVEXTutorialEffectDragWndType.HERO_SKILL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TEAM_SKILL", BRIDAVEXTutorialEffectDragWndType.TEAM_SKILL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPECIAL_BUILD", BRIDAVEXTutorialEffectDragWndType.SPECIAL_BUILD);
            
			
            
			// __CastFrom goes on the class table next to the constants, so Lua reaches it as
			// BRIDAVEXTutorialEffectDragWndType.__CastFrom.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			// Closes the class registration opened by BeginClassRegister; the fields above are
			// added between the two calls.
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number skips the name checks entirely and is cast unchecked; for example, 100
                // yields an enum value with no name.
                translator.PushBRIDAVEXTutorialEffectDragWndType(L, (BRIDAVEXTutorialEffectDragWndType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.NONE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ARM"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.ARM);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.HERO);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BUILDING"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.BUILDING);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_SKILL"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.HERO_SKILL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TEAM_SKILL"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.TEAM_SKILL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SPECIAL_BUILD"))
				{
					translator.PushBRIDAVEXTutorialEffectDragWndType(L, BRIDAVEXTutorialEffectDragWndType.SPECIAL_BUILD);
				}
				else
				{
					// A string that is none of the seven names, such as "ARMY", raises this error.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTutorialEffectDragWndType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTutorialEffectDragWndType! Expect number or string, got + " + lua_type);
            }
            
            // Only the success branches reach this point, and each has pushed one value.
            return 1;
        }
	}
}
