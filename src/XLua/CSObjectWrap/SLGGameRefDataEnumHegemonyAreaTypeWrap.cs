/*
 * Publishes SLGGame.RefData.EnumHegemonyAreaType to Lua. __Register registers an instance side
 * with no members, then a class table with five named area values and __CastFrom. __CastFrom reads
 * one argument, turns a number or an exact name into the enum, pushes it, and returns one result.
 * Anything else raises a Lua error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumHegemonyAreaTypeWrap
	{
	    
		/// <summary>
		/// The translator for L is looked up once and passed to all registration calls. The
		/// object-side Begin/End pair runs first, and the class side is then opened, filled and
		/// closed.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All-zero counts and null member lists leave enum instances with no methods, getters
			// or setters in Lua.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHegemonyAreaType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHegemonyAreaType), L, translator, null, null, null, null, null);
			// The 6 is five named values plus the __CastFrom function added below.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHegemonyAreaType), L, null, 6, 0, 0);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumHegemonyAreaType.None);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Border", SLGGame.RefData.EnumHegemonyAreaType.Border);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Rich", SLGGame.RefData.EnumHegemonyAreaType.Rich);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Gold", SLGGame.RefData.EnumHegemonyAreaType.Gold);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Dreamland", SLGGame.RefData.EnumHegemonyAreaType.Dreamland);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHegemonyAreaType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumHegemonyAreaType(L, (SLGGame.RefData.EnumHegemonyAreaType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The five names are distinct, so at most one test can match.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumHegemonyAreaType(L, SLGGame.RefData.EnumHegemonyAreaType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Border"))
                {
                    translator.PushSLGGameRefDataEnumHegemonyAreaType(L, SLGGame.RefData.EnumHegemonyAreaType.Border);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Rich"))
                {
                    translator.PushSLGGameRefDataEnumHegemonyAreaType(L, SLGGame.RefData.EnumHegemonyAreaType.Rich);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Gold"))
                {
                    translator.PushSLGGameRefDataEnumHegemonyAreaType(L, SLGGame.RefData.EnumHegemonyAreaType.Gold);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Dreamland"))
                {
                    translator.PushSLGGameRefDataEnumHegemonyAreaType(L, SLGGame.RefData.EnumHegemonyAreaType.Dreamland);
                }
                else
                {
                    // Raises a Lua error for a string that names no area type.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumHegemonyAreaType!");
                }
            }
            else
            {
                // Raises a Lua error for nil, booleans, tables or any other type that is neither a
                // number nor a string.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHegemonyAreaType! Expect number or string, got + " + lua_type);
            }
			
            
            // A single result, the pushed enum value, goes back to the Lua caller.
            return 1;
        }
		
		
	}
}
