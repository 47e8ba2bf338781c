/*
 * Exposes the SLGGame.RefData.EnumAltarType enum to Lua. __Register fills state L with an empty
 * instance side and a class table holding the five named values plus a __CastFrom function.
 * __CastFrom converts a Lua number or name into the enum, pushes it, and returns one result. Any
 * other input raises a Lua error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumAltarTypeWrap
	{
	    
		/// <summary>
		/// Every step looks up L's translator from the pool, so it must already exist. The object
		/// half is opened and closed before the class half, and EndClassRegister closes the class
		/// table last.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The zero counts here and the nulls on the next line give enum instances no methods,
			// getters or setters of their own.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumAltarType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumAltarType), L, translator, null, null, null, null, null);
			// The 6 matches the class fields added below: five named values plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumAltarType), L, null, 6, 0, 0);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumAltarType.None);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Normal", SLGGame.RefData.EnumAltarType.Normal);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Senior", SLGGame.RefData.EnumAltarType.Senior);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Activity", SLGGame.RefData.EnumAltarType.Activity);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "PayLater", SLGGame.RefData.EnumAltarType.PayLater);
			
			// Lua code calls this function to turn a plain number or a name string back into an
			// EnumAltarType value.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumAltarType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumAltarType(L, (SLGGame.RefData.EnumAltarType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are distinct, so at most one test can match, and the order of the
                // tests does not change the result.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumAltarType(L, SLGGame.RefData.EnumAltarType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushSLGGameRefDataEnumAltarType(L, SLGGame.RefData.EnumAltarType.Normal);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Senior"))
                {
                    translator.PushSLGGameRefDataEnumAltarType(L, SLGGame.RefData.EnumAltarType.Senior);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Activity"))
                {
                    translator.PushSLGGameRefDataEnumAltarType(L, SLGGame.RefData.EnumAltarType.Activity);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PayLater"))
                {
                    translator.PushSLGGameRefDataEnumAltarType(L, SLGGame.RefData.EnumAltarType.PayLater);
                }
                else
                {
                    // Raises a Lua error carrying the message, and its return value is passed back
                    // as this function's result.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumAltarType!");
                }
            }
            else
            {
                // Reached for nil, booleans, tables and every other type that is neither a number
                // nor a string.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumAltarType! Expect number or string, got + " + lua_type);
            }
			
            
            // The single enum value pushed by the matching branch is the one result left for Lua.
            return 1;
        }
		
		
	}
}
