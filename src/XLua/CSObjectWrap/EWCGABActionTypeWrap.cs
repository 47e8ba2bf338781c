/*
 * Registers the EWCGABActionType enum with xLua so Lua scripts can name its twenty-two members and
 * convert values into it. __Register first sets up an instance metatable with no members, then a
 * class table holding each member as a field plus __CastFrom. __CastFrom reads its first argument.
 * A number is cast to the enum directly, a string is matched against the member names one after
 * another, and anything else raises a Lua error. Both methods use the ObjectTranslator found for
 * the Lua state they receive, and __CastFrom is reachable only through the table __Register
 * builds.
 */
using System;
using XLua;
using Lua = XLua.LuaDLL.Lua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class EWCGABActionTypeWrap 
    {
		public static void __Register(RealStatePtr L)
		{
			// The translator is looked up per Lua state, so registering this type on another state
			// uses that state's own translator.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EWCGABActionType);
			// No instance methods, getters or setters are registered, so the four counts are zero.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		    // 23 = 22 enum members + __CastFrom; keep this count equal to the fields added below.
		    Utils.BeginClassRegister(type, L, null, 23, 0, 0);
			// These field names are the Lua-side spellings. __CastFrom checks the same strings, so
			// a member added here also needs a branch there.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EWCGABActionType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING", EWCGABActionType.CREATE_BUILDING);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_BUILDING_LVL", EWCGABActionType.CREATE_BUILDING_LVL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHANGE_PRODUCE_ACTOR", EWCGABActionType.CHANGE_PRODUCE_ACTOR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHANGE_PRODUCE_ACTOR_LVL", EWCGABActionType.CHANGE_PRODUCE_ACTOR_LVL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_SOLDIER", EWCGABActionType.DEPLOY_SOLDIER);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_SOLDIER_FARTHEST", EWCGABActionType.DEPLOY_SOLDIER_FARTHEST);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_SOLDIER_ATTACKED", EWCGABActionType.DEPLOY_SOLDIER_ATTACKED);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_SOLDIER_POSES", EWCGABActionType.DEPLOY_SOLDIER_POSES);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_HERO", EWCGABActionType.DEPLOY_HERO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_HERO_FARTHEST", EWCGABActionType.DEPLOY_HERO_FARTHEST);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEPLOY_HERO_POSES", EWCGABActionType.DEPLOY_HERO_POSES);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXEC_OPERATION", EWCGABActionType.EXEC_OPERATION);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXEC_OPERATION_RND", EWCGABActionType.EXEC_OPERATION_RND);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "EXEC_OPERATION_RND_CS", EWCGABActionType.EXEC_OPERATION_RND_CS);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USE_HERO_SKILL", EWCGABActionType.USE_HERO_SKILL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USE_HERO_SKILL_AVAILABLE", EWCGABActionType.USE_HERO_SKILL_AVAILABLE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RELIVE_HERO", EWCGABActionType.RELIVE_HERO);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USE_TEAM_SKILL", EWCGABActionType.USE_TEAM_SKILL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USE_TEAM_SKILL_EVENT_POS", EWCGABActionType.USE_TEAM_SKILL_EVENT_POS);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_HOUSE", EWCGABActionType.CREATE_HOUSE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USE_TEAM_SKILL_COUNT_MAX", EWCGABActionType.USE_TEAM_SKILL_COUNT_MAX);
			
			// Lua calls __CastFrom on the class table with the value to convert as its first
			// argument.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(type, L, translator);
        }

        
        
        
		
		/// <summary>
		/// The attribute marks this as a LuaCSFunction callback so native Lua code can invoke the
		/// static method under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only stack slot 1 matters; extra arguments are ignored.
			LuaTypes lua_type = Lua.lua_type(L, 1);
			if(lua_type == LuaTypes.LUA_TNUMBER)
			{
				// xlua_tointeger reads the number as an integer and the cast accepts any value, so
				// 500 yields (EWCGABActionType)500 rather than an error.
				translator.PushEWCGABActionType(L, (EWCGABActionType)Lua.xlua_tointeger(L, 1));
			}
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// The twenty-two string checks run in declaration order, so a late name such as
				// USE_TEAM_SKILL_COUNT_MAX is compared against every earlier name first.
				if (Lua.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.NONE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CREATE_BUILDING"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.CREATE_BUILDING);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CREATE_BUILDING_LVL"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.CREATE_BUILDING_LVL);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CHANGE_PRODUCE_ACTOR"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.CHANGE_PRODUCE_ACTOR);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CHANGE_PRODUCE_ACTOR_LVL"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.CHANGE_PRODUCE_ACTOR_LVL);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_SOLDIER"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_SOLDIER);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_SOLDIER_FARTHEST"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_SOLDIER_FARTHEST);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_SOLDIER_ATTACKED"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_SOLDIER_ATTACKED);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_SOLDIER_POSES"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_SOLDIER_POSES);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_HERO"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_HERO);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_HERO_FARTHEST"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_HERO_FARTHEST);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "DEPLOY_HERO_POSES"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.DEPLOY_HERO_POSES);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "EXEC_OPERATION"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.EXEC_OPERATION);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "EXEC_OPERATION_RND"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.EXEC_OPERATION_RND);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "EXEC_OPERATION_RND_CS"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.EXEC_OPERATION_RND_CS);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "USE_HERO_SKILL"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.USE_HERO_SKILL);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "USE_HERO_SKILL_AVAILABLE"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.USE_HERO_SKILL_AVAILABLE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "RELIVE_HERO"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.RELIVE_HERO);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "USE_TEAM_SKILL"))
				{
					// Reached only when the whole string equals USE_TEAM_SKILL. Matches are
					// whole-string, so this shorter name, tested first, does not capture
					// USE_TEAM_SKILL_EVENT_POS or USE_TEAM_SKILL_COUNT_MAX.
					translator.PushEWCGABActionType(L, EWCGABActionType.USE_TEAM_SKILL);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "USE_TEAM_SKILL_EVENT_POS"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.USE_TEAM_SKILL_EVENT_POS);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "CREATE_HOUSE"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.CREATE_HOUSE);
				}
				else if (Lua.xlua_is_eq_str(L, 1, "USE_TEAM_SKILL_COUNT_MAX"))
				{
					translator.PushEWCGABActionType(L, EWCGABActionType.USE_TEAM_SKILL_COUNT_MAX);
				}
				else
				{
					// Any string not equal to one of the twenty-two names ends here with a Lua
					// error, for example "create_building" in lower case.
					return LuaAPI.luaL_error(L, "invalid string for EWCGABActionType!");
				}
			}
			else
			{
				// Arguments that are neither number nor string raise a Lua error that reports the
				// type received. A call with no argument gets here too, since slot 1 is then
				// LUA_TNONE.
				return LuaAPI.luaL_error(L, "invalid lua type for EWCGABActionType! Expect number or string, got + " + lua_type);
			}
			
			// Each non-error path pushed exactly one value, which is the single result.
			return 1;
		}
		
		
		
		
		
		
    }
}
