/*
 * Makes BRIDAVEXTeamState usable from Lua scripts as five named constants plus a __CastFrom
 * converter. __Register runs once per Lua state and sets up the class table between
 * BeginClassRegister and EndClassRegister. After that, __CastFrom handles each conversion request:
 * it reads argument 1 and either pushes one enum value or raises a Lua error.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// A stateless holder for the two static methods; the constructor does nothing.
    /// </summary>
    public class BRIDAVEXTeamStateWrap
    {

        public BRIDAVEXTeamStateWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXTeamState to Lua by name and by number. Keep the registered names, the
        /// __CastFrom branches and the count in step.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance members are declared, so enum values have no methods or properties on
            // the Lua side.
            Utils.BeginObjectRegister(typeof(BRIDAVEXTeamState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXTeamState), L, translator, null, null, null, null, null);
            // 6 is the five states plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXTeamState), L, null, 6, 0, 0);

            // Each value is pushed through the translator and stored at -4, the class table.
            Utils.RegisterObject(L, translator, -4, "PREPARE", BRIDAVEXTeamState.PREPARE);
            Utils.RegisterObject(L, translator, -4, "FIGHTING", BRIDAVEXTeamState.FIGHTING);
            Utils.RegisterObject(L, translator, -4, "WIN", BRIDAVEXTeamState.WIN);
            Utils.RegisterObject(L, translator, -4, "LOSE", BRIDAVEXTeamState.LOSE);
            Utils.RegisterObject(L, translator, -4, "DRAW", BRIDAVEXTeamState.DRAW);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXTeamState), L, translator);
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method as a C function in AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // The Lua type of argument 1 chooses the path: number, string, or error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast is by value with no range check, so 7 gives an unnamed
                // BRIDAVEXTeamState.
                translator.PushBRIDAVEXTeamState(L, (BRIDAVEXTeamState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // "DRAW" is checked last, after four failed comparisons.
                if (LuaAPI.xlua_is_eq_str(L, 1, "PREPARE"))
                {
                    translator.PushBRIDAVEXTeamState(L, BRIDAVEXTeamState.PREPARE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "FIGHTING"))
                {
                    translator.PushBRIDAVEXTeamState(L, BRIDAVEXTeamState.FIGHTING);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "WIN"))
                {
                    translator.PushBRIDAVEXTeamState(L, BRIDAVEXTeamState.WIN);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LOSE"))
                {
                    translator.PushBRIDAVEXTeamState(L, BRIDAVEXTeamState.LOSE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "DRAW"))
                {
                    translator.PushBRIDAVEXTeamState(L, BRIDAVEXTeamState.DRAW);
                }
                else
                {
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTeamState!");
                }
            }
            else
            {
                // For example, passing true puts the boolean Lua type in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTeamState! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}
