/*
 * Exposes the EnumActivityAltarType enum to Lua. Calling __Register with a Lua state sets up an
 * instance metatable with no members, then a class table that holds each enum value under its
 * name, plus __CastFrom. Lua code passes a number or a name string to __CastFrom and gets back one
 * enum value or a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumActivityAltarTypeWrap
    {
        public SLGGameRefDataEnumActivityAltarTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// All counts are 0 and every table passed to EndObjectRegister is null, so enum values
			// reaching Lua get no instance methods, getters or setters from this wrapper.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumActivityAltarType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumActivityAltarType), L, translator, null, null,
			    null,
			    null, null);
            // The 6 equals the entries added to the class table below: five named values plus
            // __CastFrom. Adding a value to the enum means raising it.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumActivityAltarType), L, null, 6, 0, 0);
            // -4 addresses the class table that BeginClassRegister left on the Lua stack. Each
            // call stores one boxed value there under the given key.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumActivityAltarType.None);
            Utils.RegisterObject(L, translator, -4, "History", SLGGame.RefData.EnumActivityAltarType.History);
            Utils.RegisterObject(L, translator, -4, "Myth", SLGGame.RefData.EnumActivityAltarType.Myth);
            Utils.RegisterObject(L, translator, -4, "Fantasy", SLGGame.RefData.EnumActivityAltarType.Fantasy);
            Utils.RegisterObject(L, translator, -4, "NewHero", SLGGame.RefData.EnumActivityAltarType.NewHero);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumActivityAltarType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// Lua reaches this static method through a native function pointer, and this attribute
		/// marks it as a callback that AOT builds can call that way.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only argument 1 is inspected; any extra arguments are ignored.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The integer is narrowed to sbyte before the enum cast and is not checked against
				// the named values. 2 becomes the member whose value is 2, and in the default
				// unchecked context 300 wraps to 44.
				translator.PushSLGGameRefDataEnumActivityAltarType(L, (SLGGame.RefData.EnumActivityAltarType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // The names are tried in registration order and are the same spellings used as
                // class-table keys above.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumActivityAltarType(L, SLGGame.RefData.EnumActivityAltarType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "History"))
                {
				    translator.PushSLGGameRefDataEnumActivityAltarType(L, SLGGame.RefData.EnumActivityAltarType.History);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Myth"))
                {
				    translator.PushSLGGameRefDataEnumActivityAltarType(L, SLGGame.RefData.EnumActivityAltarType.Myth);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Fantasy"))
                {
				    translator.PushSLGGameRefDataEnumActivityAltarType(L, SLGGame.RefData.EnumActivityAltarType.Fantasy);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "NewHero"))
                {
				    translator.PushSLGGameRefDataEnumActivityAltarType(L, SLGGame.RefData.EnumActivityAltarType.NewHero);
                }
                else
                {
			        // A string that matches no name raises an error rather than falling back to
			        // None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumActivityAltarType!");
                }
			}
			else
			{
			    // Nil, booleans, tables and other non-number, non-string arguments end here. The
			    // message ends with the LuaTypes name, for example LUA_TTABLE.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumActivityAltarType! Expect number or string, got + " + lua_type);
            }
            
            // This is the single result: the enum value pushed by whichever branch matched.
            return 1;
        }
	
		
		
		
    }
}
