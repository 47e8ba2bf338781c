/*
 * Exposes SLGBattle.HeroSkillState to Lua as three class constants plus __CastFrom. __Register
 * runs for a Lua state to build the class table. __CastFrom then accepts one argument, either an
 * integer cast straight to the enum or a member name matched exactly. It returns the value pushed
 * by PushSLGBattleHeroSkillState.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattleHeroSkillStateWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattleHeroSkillStateWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGBattle.HeroSkillState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.HeroSkillState), L, translator, null, null, null
					, null, null);

			// 4 reserves room for None, HeroSkillStart, HeroSkillOver and __CastFrom. The
			// constants below go into this table at index -4.
			Utils.BeginClassRegister(typeof(SLGBattle.HeroSkillState), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGBattle.HeroSkillState.None);
			Utils.RegisterObject(L, translator, -4, "HeroSkillStart", SLGBattle.HeroSkillState.HeroSkillStart);
			Utils.RegisterObject(L, translator, -4, "HeroSkillOver", SLGBattle.HeroSkillState.HeroSkillOver);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.HeroSkillState), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // The cast is unchecked: 7 yields (SLGBattle.HeroSkillState)7 whether or not a
		        // member has that value.
		        translator.PushSLGBattleHeroSkillState(L, (SLGBattle.HeroSkillState)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared one by one in declaration order, and the first exact match is
                // pushed.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGBattleHeroSkillState(L, SLGBattle.HeroSkillState.None);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroSkillStart"))
                {
                    translator.PushSLGBattleHeroSkillState(L, SLGBattle.HeroSkillState.HeroSkillStart);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroSkillOver"))
                {
                    translator.PushSLGBattleHeroSkillState(L, SLGBattle.HeroSkillState.HeroSkillOver);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.HeroSkillState!");
                }
            }
		    else
		    {
                // Reached for every argument type other than number and string, including a
                // missing argument.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.HeroSkillState! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
