/*
 * Gives Lua access to SLGGame.RefData.EnumArtifactAccess. __Register sets up an instance side with
 * no members, then a class table with three named values and __CastFrom. __CastFrom maps a number
 * or a name back to the enum and pushes it as its one result, or raises a Lua error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumArtifactAccessWrap
	{
	    
		/// <summary>
		/// Looks up the translator for L and uses it throughout. The object registration pair must
		/// come before BeginClassRegister, and EndClassRegister must come after the last field is
		/// added.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumArtifactAccess), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumArtifactAccess), L, translator, null, null, null, null, null);
			// The 4 equals three values (Item, Activity, None) plus the __CastFrom function.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumArtifactAccess), L, null, 4, 0, 0);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Item", SLGGame.RefData.EnumArtifactAccess.Item);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Activity", SLGGame.RefData.EnumArtifactAccess.Activity);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumArtifactAccess.None);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumArtifactAccess), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumArtifactAccess(L, (SLGGame.RefData.EnumArtifactAccess)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Item"))
                {
                    translator.PushSLGGameRefDataEnumArtifactAccess(L, SLGGame.RefData.EnumArtifactAccess.Item);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Activity"))
                {
                    translator.PushSLGGameRefDataEnumArtifactAccess(L, SLGGame.RefData.EnumArtifactAccess.Activity);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumArtifactAccess(L, SLGGame.RefData.EnumArtifactAccess.None);
                }
                else
                {
                    // Used when a string matches none of Item, Activity or None, and it raises a
                    // Lua error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumArtifactAccess!");
                }
            }
            else
            {
                // Used for any argument type other than number or string, including a missing
                // argument.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumArtifactAccess! Expect number or string, got + " + lua_type);
            }
			
            
            // Tells Lua that one value, the pushed enum, is returned.
            return 1;
        }
		
		
	}
}
