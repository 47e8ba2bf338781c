/*
 * Registers SLGBattle.PlayerSkillState in xLua so Lua sees its three states as constants and can
 * call __CastFrom to build one from a number or a name. The instance side is left empty.
 * __CastFrom uses the translator for the calling state to push the result with
 * PushSLGBattlePlayerSkillState.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class SLGBattlePlayerSkillStateWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public SLGBattlePlayerSkillStateWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Null handlers leave the enum's instances with no Lua-visible methods or fields.
			Utils.BeginObjectRegister(typeof(SLGBattle.PlayerSkillState), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGBattle.PlayerSkillState), L, translator, null, null, null
					, null, null);

			// Field count 4: three states plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGBattle.PlayerSkillState), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGBattle.PlayerSkillState.None);
			Utils.RegisterObject(L, translator, -4, "PlayerSkillStart", SLGBattle.PlayerSkillState.PlayerSkillStart);
			Utils.RegisterObject(L, translator, -4, "PlayerSkillOver", SLGBattle.PlayerSkillState.PlayerSkillOver);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(SLGBattle.PlayerSkillState), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // The integer bypasses name matching and is cast unchecked, so out-of-range
		        // numbers survive as enum values.
		        translator.PushSLGBattlePlayerSkillState(L, (SLGBattle.PlayerSkillState)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matching is exact and case-sensitive, so "none" does not equal "None".
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGBattlePlayerSkillState(L, SLGBattle.PlayerSkillState.None);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayerSkillStart"))
                {
                    translator.PushSLGBattlePlayerSkillState(L, SLGBattle.PlayerSkillState.PlayerSkillStart);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayerSkillOver"))
                {
                    translator.PushSLGBattlePlayerSkillState(L, SLGBattle.PlayerSkillState.PlayerSkillOver);
                }
                else
                {
                    // An unknown name raises a Lua error; it does not fall back to None.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGBattle.PlayerSkillState!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGBattle.PlayerSkillState! Expect number or string, got + " + lua_type);
            }
		    
            // Returns the count of values pushed, which is one on every path that gets here.
            return 1;
		}
		
		
    }
}
