/*
 * Binds SLGBattle.PrepareState into a Lua state. Its three named states become class constants,
 * and __CastFrom turns a Lua integer or a state name into the enum via PushSLGBattlePrepareState.
 * Unknown names, and any argument that is neither number nor string, produce Lua errors instead of
 * a value.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattlePrepareStateWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattlePrepareStateWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGBattle.PrepareState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.PrepareState), L, translator, null, null, null
					, null, null);

			// 4 sizes the class table for the three states and __CastFrom.
			Utils.BeginClassRegister(typeof(SLGBattle.PrepareState), L, null, 4, 0, 0);
			// Constants go into the class table at -4, the bottom of the four tables
			// BeginClassRegister left on the stack.
			Utils.RegisterObject(L, translator, -4, "Battle", SLGBattle.PrepareState.Battle);
			Utils.RegisterObject(L, translator, -4, "Wait", SLGBattle.PrepareState.Wait);
			Utils.RegisterObject(L, translator, -4, "Prepare", SLGBattle.PrepareState.Prepare);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.PrepareState), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // Integer input is cast without checks, so any number, named or not, becomes a
		        // PrepareState.
		        translator.PushSLGBattlePrepareState(L, (SLGBattle.PrepareState)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Battle is tested first, but the order has no effect, since each test needs a
                // full exact match.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Battle"))
                {
                    translator.PushSLGBattlePrepareState(L, SLGBattle.PrepareState.Battle);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Wait"))
                {
                    translator.PushSLGBattlePrepareState(L, SLGBattle.PrepareState.Wait);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Prepare"))
                {
                    translator.PushSLGBattlePrepareState(L, SLGBattle.PrepareState.Prepare);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.PrepareState!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.PrepareState! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
