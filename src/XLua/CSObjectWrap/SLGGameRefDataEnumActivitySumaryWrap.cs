/*
 * Makes the EnumActivitySumary enum usable from Lua. __Register takes the Lua state, registers an
 * empty instance side, then fills a class table with the five enum values by name and a __CastFrom
 * converter. __CastFrom turns a Lua number or name string into one pushed enum value and reports a
 * Lua error for anything else.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumActivitySumaryWrap
    {
        public SLGGameRefDataEnumActivitySumaryWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The zero counts and the null EndObjectRegister arguments leave enum instances
			// without wrapper members on the Lua side.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumActivitySumary), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumActivitySumary), L, translator, null, null,
			    null,
			    null, null);
            // 6 counts the class-table entries registered below: None, Point, Task, Exchange and
            // Shop, plus __CastFrom. Keep it in step when members change.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumActivitySumary), L, null, 6, 0, 0);
            // Stack index -4 is the class table set up by BeginClassRegister. RegisterObject
            // stores the boxed value there under the string key.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumActivitySumary.None);
            Utils.RegisterObject(L, translator, -4, "Point", SLGGame.RefData.EnumActivitySumary.Point);
            Utils.RegisterObject(L, translator, -4, "Task", SLGGame.RefData.EnumActivitySumary.Task);
            Utils.RegisterObject(L, translator, -4, "Exchange", SLGGame.RefData.EnumActivitySumary.Exchange);
            Utils.RegisterObject(L, translator, -4, "Shop", SLGGame.RefData.EnumActivitySumary.Shop);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumActivitySumary), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// This attribute marks the method as a callback that native Lua code may invoke on AOT
		/// targets.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Numbers are not range-checked. The value is narrowed to sbyte and cast, so 4
				// maps to whichever member holds 4, and a value such as -1 still produces an enum
				// value even if no name matches it.
				translator.PushSLGGameRefDataEnumActivitySumary(L, (SLGGame.RefData.EnumActivitySumary)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // The comparisons run top to bottom, so "Shop" is found only after four failed
                // checks.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumActivitySumary(L, SLGGame.RefData.EnumActivitySumary.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Point"))
                {
				    translator.PushSLGGameRefDataEnumActivitySumary(L, SLGGame.RefData.EnumActivitySumary.Point);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Task"))
                {
				    translator.PushSLGGameRefDataEnumActivitySumary(L, SLGGame.RefData.EnumActivitySumary.Task);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Exchange"))
                {
				    translator.PushSLGGameRefDataEnumActivitySumary(L, SLGGame.RefData.EnumActivitySumary.Exchange);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Shop"))
                {
				    translator.PushSLGGameRefDataEnumActivitySumary(L, SLGGame.RefData.EnumActivitySumary.Shop);
                }
                else
                {
			        // Unknown names raise an error instead of yielding None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumActivitySumary!");
                }
			}
			else
			{
			    // This branch handles every type other than number and string. Passing true
			    // produces a message ending in LUA_TBOOLEAN.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumActivitySumary! Expect number or string, got + " + lua_type);
            }
            
            // Exactly one value, the pushed enum, is returned to Lua.
            return 1;
        }
	
		
		
		
    }
}
