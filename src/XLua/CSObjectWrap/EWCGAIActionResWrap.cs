/*
 * Publishes EWCGAIActionRes to Lua as three constants on its class table, FAIL, DEAL_SUC and
 * DONE_SUC, together with __CastFrom for converting a number or a name into the enum. Registration
 * leaves the instance side empty.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members: __Register fills the Lua tables once, and _CastFrom serves later
    /// calls from Lua.
    /// </summary>
    public class EWCGAIActionResWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(EWCGAIActionRes), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(EWCGAIActionRes), L, translator, null, null, null, null, null);

			// The 4 covers the three values and __CastFrom.
			Utils.BeginClassRegister(typeof(EWCGAIActionRes), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FAIL", EWCGAIActionRes.FAIL);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEAL_SUC", EWCGAIActionRes.DEAL_SUC);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DONE_SUC", EWCGAIActionRes.DONE_SUC);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(EWCGAIActionRes), L, translator);
        }

		
		/// <summary>
		/// A static field keeps this delegate alive for as long as Lua can call it.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // The cast keeps any integer, so a number outside the named values still pushes an
                // EWCGAIActionRes and raises no error here.
                translator.PushEWCGAIActionRes(L, (EWCGAIActionRes)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // A string such as "DEAL_SUC" pushes EWCGAIActionRes.DEAL_SUC. Any other text ends
                // in a Lua error.
                if(LuaAPI.xlua_is_eq_str(L, 1, "FAIL"))
                    translator.PushEWCGAIActionRes(L, EWCGAIActionRes.FAIL);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DEAL_SUC"))
                    translator.PushEWCGAIActionRes(L, EWCGAIActionRes.DEAL_SUC);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DONE_SUC"))
                    translator.PushEWCGAIActionRes(L, EWCGAIActionRes.DONE_SUC);
                else return LuaAPI.luaL_error(L, "invalid string for EWCGAIActionRes!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for EWCGAIActionRes! Expect number or string, got + " + lua_type);
			
			// One value is returned to Lua.
			return 1;
		}
		
	}
}
