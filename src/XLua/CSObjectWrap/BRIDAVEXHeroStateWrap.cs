/*
 * Lets Lua scripts read the six BRIDAVEXHeroState values as named fields and convert numbers or
 * strings into that enum. __Register fills the class table once per Lua state. __CastFrom then
 * runs on each Lua call, fetching that state's ObjectTranslator and pushing the converted value.
 * The name list in __Register and the branch chain in __CastFrom are separate copies that must
 * agree.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXHeroStateWrap
    {

        public BRIDAVEXHeroStateWrap()
        {
        }

        /// <summary>
        /// Builds the Lua class table for BRIDAVEXHeroState. Adding an enum value takes three edits
        /// here: a RegisterObject line, a branch in __CastFrom, and a higher count below.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXHeroState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXHeroState), L, translator, null, null, null, null, null);
            // 7 is the six values plus the __CastFrom function.
            Utils.BeginClassRegister(typeof(BRIDAVEXHeroState), L, null, 7, 0, 0);

            // Registered under the same text that __CastFrom matches, so BRIDAVEXHeroState.NONE
            // and __CastFrom("NONE") give the same value.
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXHeroState.NONE);
            Utils.RegisterObject(L, translator, -4, "CAN_DISPATCH", BRIDAVEXHeroState.CAN_DISPATCH);
            Utils.RegisterObject(L, translator, -4, "DISPATCHED", BRIDAVEXHeroState.DISPATCHED);
            Utils.RegisterObject(L, translator, -4, "DEATH", BRIDAVEXHeroState.DEATH);
            Utils.RegisterObject(L, translator, -4, "RELIVE_ING", BRIDAVEXHeroState.RELIVE_ING);
            Utils.RegisterObject(L, translator, -4, "RECYCLE_ING", BRIDAVEXHeroState.RECYCLE_ING);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXHeroState), L, translator);
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method as a C function in AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Argument 1 decides the path: number, string, or error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast is unchecked, so a number with no named member still comes through as
                // an BRIDAVEXHeroState.
                translator.PushBRIDAVEXHeroState(L, (BRIDAVEXHeroState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // A string such as "DEATH" walks the chain until its branch matches; "RELIVE"
                // without the _ING suffix matches nothing and errors.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.NONE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "CAN_DISPATCH"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.CAN_DISPATCH);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "DISPATCHED"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.DISPATCHED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "DEATH"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.DEATH);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "RELIVE_ING"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.RELIVE_ING);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "RECYCLE_ING"))
                {
                    translator.PushBRIDAVEXHeroState(L, BRIDAVEXHeroState.RECYCLE_ING);
                }
                else
                {
					// Raises a Lua error instead of returning, and no enum value is pushed.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXHeroState!");
                }
            }
            else
            {
                // Any type other than number or string, nil included, ends here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXHeroState! Expect number or string, got + " + lua_type);
            }
            
            // Reports one pushed value to Lua.
            return 1;
        }
	}
}
