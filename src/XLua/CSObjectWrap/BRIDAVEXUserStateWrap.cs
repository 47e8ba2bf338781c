/*
 * Gives Lua access to BRIDAVEXUserState: six constants on a class table, plus __CastFrom for
 * turning a number or a name into the enum. The object-side registration is empty, so instance
 * values get no methods or properties from this class. The work happens in two places: __Register
 * at setup and __CastFrom at call time. Both find the translator bound to the Lua state L.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes BRIDAVEXUserState to Lua as six named states and __CastFrom.
    /// </summary>
    public class BRIDAVEXUserStateWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public BRIDAVEXUserStateWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts and null handlers register no instance metamethods, methods, getters or
			// setters for the enum.
			Utils.BeginObjectRegister(typeof(BRIDAVEXUserState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXUserState), L, translator, null, null, null
					, null, null);

			// 7 is the six constants plus __CastFrom, and it sizes the class table.
			Utils.BeginClassRegister(typeof(BRIDAVEXUserState), L, null, 7, 0, 0);
			// Each constant is stored as a boxed enum pushed through the translator, so Lua code
			// sees enum objects here, not plain numbers.
			Utils.RegisterObject(L, translator, -4, "IDLE", BRIDAVEXUserState.IDLE);
			Utils.RegisterObject(L, translator, -4, "BATTLE", BRIDAVEXUserState.BATTLE);
			Utils.RegisterObject(L, translator, -4, "TEAMING", BRIDAVEXUserState.TEAMING);
			Utils.RegisterObject(L, translator, -4, "SEARCHING", BRIDAVEXUserState.SEARCHING);
			Utils.RegisterObject(L, translator, -4, "CONFIRMING", BRIDAVEXUserState.CONFIRMING);
			Utils.RegisterObject(L, translator, -4, "CUSTOM_TEAMING", BRIDAVEXUserState.CUSTOM_TEAMING);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXUserState), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // The branch depends only on the Lua type of argument 1. Tables, booleans, nil and
		    // even an existing BRIDAVEXUserState userdata all fall through to the type error.
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // There is no range check, so any integer casts to an BRIDAVEXUserState, even one
		        // without a name.
		        translator.PushBRIDAVEXUserState(L, (BRIDAVEXUserState)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "IDLE"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.IDLE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "BATTLE"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.BATTLE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TEAMING"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.TEAMING);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "SEARCHING"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.SEARCHING);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CONFIRMING"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.CONFIRMING);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CUSTOM_TEAMING"))
                {
                    translator.PushBRIDAVEXUserState(L, BRIDAVEXUserState.CUSTOM_TEAMING);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXUserState!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for BRIDAVEXUserState! Expect number or string, got + " + lua_type);
            }
		    
            // Exactly one value, the pushed enum, is returned to Lua on every successful path.
            return 1;
		}
		
		
    }
}
