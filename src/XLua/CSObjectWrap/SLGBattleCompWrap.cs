/*
 * Lets Lua scripts reach SLGBattle.Comp, with its two sides as class constants. __CastFrom maps an
 * integer or a side name to the enum through PushSLGBattleComp.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattleCompWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattleCompWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGBattle.Comp), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.Comp), L, translator, null, null, null
					, null, null);

			// Capacity 3 holds Attacker, Defender and __CastFrom.
			Utils.BeginClassRegister(typeof(SLGBattle.Comp), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Attacker", SLGBattle.Comp.Attacker);
			Utils.RegisterObject(L, translator, -4, "Defender", SLGBattle.Comp.Defender);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.Comp), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // Any integer is accepted and cast, including values beyond the two named sides.
		        translator.PushSLGBattleComp(L, (SLGBattle.Comp)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Attacker"))
                {
                    translator.PushSLGBattleComp(L, SLGBattle.Comp.Attacker);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "Defender"))
                {
                    translator.PushSLGBattleComp(L, SLGBattle.Comp.Defender);
                }
                else
                {
                    // Strings other than "Attacker" or "Defender" end here with a Lua error rather
                    // than a default value.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.Comp!");
                }
            }
		    else
		    {
                // The error text names the Lua type received, for example LUA_TNIL for a nil
                // argument.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.Comp! Expect number or string, got + " + lua_type);
            }
		    
            // One result: the enum just pushed.
            return 1;
		}
		
		
    }
}
