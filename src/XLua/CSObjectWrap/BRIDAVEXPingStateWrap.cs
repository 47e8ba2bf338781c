/*
 * Exposes the three-value BRIDAVEXPingState enum to Lua, both as named fields and through
 * __CastFrom. __Register builds the class table for one Lua state. __CastFrom converts argument 1,
 * either a number taken by value or one of the three names, and pushes the result with that
 * state's translator. Any other input raises a Lua error.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXPingStateWrap
    {

        public BRIDAVEXPingStateWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXPingState to Lua. The names here must be spelled exactly as the enum members
        /// are.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXPingState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXPingState), L, translator, null, null, null, null, null);
            // 4 counts Hight, Mid, Low and __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXPingState), L, null, 4, 0, 0);

            // The Lua field name is this literal text, so scripts must write Hight; no field named
            // High is registered.
            Utils.RegisterObject(L, translator, -4, "Hight", BRIDAVEXPingState.Hight);
            Utils.RegisterObject(L, translator, -4, "Mid", BRIDAVEXPingState.Mid);
            Utils.RegisterObject(L, translator, -4, "Low", BRIDAVEXPingState.Low);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXPingState), L, translator);
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method as a C function in AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no check against the three members; the integer is cast as it is.
                translator.PushBRIDAVEXPingState(L, (BRIDAVEXPingState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // These names are mixed case and matching is exact, so "HIGHT" or "mid" fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Hight"))
                {
                    translator.PushBRIDAVEXPingState(L, BRIDAVEXPingState.Hight);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Mid"))
                {
                    translator.PushBRIDAVEXPingState(L, BRIDAVEXPingState.Mid);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Low"))
                {
                    translator.PushBRIDAVEXPingState(L, BRIDAVEXPingState.Low);
                }
                else
                {
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXPingState!");
                }
            }
            else
            {
                // Booleans, nil and userdata end here, and the message names the type that was
                // received.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXPingState! Expect number or string, got + " + lua_type);
            }
            
            // Leaves one value on the stack for Lua.
            return 1;
        }
	}
}
