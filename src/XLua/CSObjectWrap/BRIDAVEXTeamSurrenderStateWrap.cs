/*
 * Binds BRIDAVEXTeamSurrenderState to Lua as three named values, NONE, SURRENDER and UNSURRENDER,
 * plus a __CastFrom converter. __Register builds the class table once per Lua state. __CastFrom
 * runs on each conversion: it takes a number by value or one of those names and pushes the enum
 * with that state's translator.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXTeamSurrenderStateWrap
    {

        public BRIDAVEXTeamSurrenderStateWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXTeamSurrenderState to Lua. Each new value needs a RegisterObject line, a
        /// __CastFrom branch and a larger count.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXTeamSurrenderState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXTeamSurrenderState), L, translator, null, null, null, null, null);
            // 4 is the three values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXTeamSurrenderState), L, null, 4, 0, 0);

            // Stored at -4, the class table opened by BeginClassRegister.
            Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXTeamSurrenderState.NONE);
            Utils.RegisterObject(L, translator, -4, "SURRENDER", BRIDAVEXTeamSurrenderState.SURRENDER);
            Utils.RegisterObject(L, translator, -4, "UNSURRENDER", BRIDAVEXTeamSurrenderState.UNSURRENDER);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXTeamSurrenderState), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers skip name matching, so any integer is accepted.
                translator.PushBRIDAVEXTeamSurrenderState(L, (BRIDAVEXTeamSurrenderState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Whole-string equality keeps "SURRENDER" from matching "UNSURRENDER" despite the
                // shared text, so the order of checks does not change the result.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXTeamSurrenderState(L, BRIDAVEXTeamSurrenderState.NONE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SURRENDER"))
                {
                    translator.PushBRIDAVEXTeamSurrenderState(L, BRIDAVEXTeamSurrenderState.SURRENDER);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UNSURRENDER"))
                {
                    translator.PushBRIDAVEXTeamSurrenderState(L, BRIDAVEXTeamSurrenderState.UNSURRENDER);
                }
                else
                {
					// Raises a Lua error, and nothing is pushed.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTeamSurrenderState!");
                }
            }
            else
            {
                // Reached for nil, tables, booleans and userdata.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTeamSurrenderState! Expect number or string, got + " + lua_type);
            }
            
            // Returns one value to Lua.
            return 1;
        }
	}
}
