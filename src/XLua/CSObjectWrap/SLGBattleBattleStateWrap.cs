/*
 * Registers SLGBattle.BattleState with xLua. Its five named states become constants on the class
 * table, and __CastFrom converts a Lua integer or state name into the enum. Both paths push values
 * through the translator found for the Lua state. __Register must have run on that state before
 * scripts can see the names.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattleBattleStateWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattleBattleStateWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGBattle.BattleState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.BattleState), L, translator, null, null, null
					, null, null);

			// 6 covers the five states plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGBattle.BattleState), L, null, 6, 0, 0);
			// Each RegisterObject stores the boxed enum under its name in the class table at -4,
			// so Lua gets enum objects rather than numbers.
			Utils.RegisterObject(L, translator, -4, "None", SLGBattle.BattleState.None);
			Utils.RegisterObject(L, translator, -4, "Loading", SLGBattle.BattleState.Loading);
			Utils.RegisterObject(L, translator, -4, "Doing", SLGBattle.BattleState.Doing);
			Utils.RegisterObject(L, translator, -4, "Stopping", SLGBattle.BattleState.Stopping);
			Utils.RegisterObject(L, translator, -4, "Over", SLGBattle.BattleState.Over);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.BattleState), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    // Numbers are checked first: a number is cast without looking at names, and strings
		    // are tested only after this check fails.
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        translator.PushSLGBattleBattleState(L, (SLGBattle.BattleState)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // A string must equal a state name exactly. "over", or "Doing " with a trailing
                // space, raises the error below.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGBattleBattleState(L, SLGBattle.BattleState.None);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Loading"))
                {
                    translator.PushSLGBattleBattleState(L, SLGBattle.BattleState.Loading);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Doing"))
                {
                    translator.PushSLGBattleBattleState(L, SLGBattle.BattleState.Doing);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Stopping"))
                {
                    translator.PushSLGBattleBattleState(L, SLGBattle.BattleState.Stopping);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Over"))
                {
                    translator.PushSLGBattleBattleState(L, SLGBattle.BattleState.Over);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.BattleState!");
                }
            }
		    else
		    {
                // Booleans, tables, nil and enum userdata are all rejected here, since only number
                // and string are handled.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.BattleState! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
