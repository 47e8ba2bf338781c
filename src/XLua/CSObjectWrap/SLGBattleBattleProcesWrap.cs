/*
 * Makes SLGBattle.BattleProces usable from Lua, registering its two named values and a __CastFrom
 * converter on the class table. __CastFrom takes one argument, an integer or one of the two names,
 * and returns the matching enum value through PushSLGBattleBattleProces.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattleBattleProcesWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattleBattleProcesWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGBattle.BattleProces), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.BattleProces), L, translator, null, null, null
					, null, null);

			// 3 is the two constants plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGBattle.BattleProces), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGBattle.BattleProces.None);
			Utils.RegisterObject(L, translator, -4, "ActorLoadingCompleted", SLGBattle.BattleProces.ActorLoadingCompleted);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.BattleProces), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    // ObjectTranslatorPool maps the raw state pointer L to its translator, which owns the
		    // push method used below.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // Integers are cast without checking, so 5 becomes (SLGBattle.BattleProces)5
		        // whether or not a member has that value.
		        translator.PushSLGBattleBattleProces(L, (SLGBattle.BattleProces)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGBattleBattleProces(L, SLGBattle.BattleProces.None);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "ActorLoadingCompleted"))
                {
                    translator.PushSLGBattleBattleProces(L, SLGBattle.BattleProces.ActorLoadingCompleted);
                }
                else
                {
                    // Only "None" and "ActorLoadingCompleted" are accepted; any other string
                    // raises an error here.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.BattleProces!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.BattleProces! Expect number or string, got + " + lua_type);
            }
		    
            // Reached only after a value was pushed. The 1 tells Lua that one result is on the
            // stack.
            return 1;
		}
		
		
    }
}
