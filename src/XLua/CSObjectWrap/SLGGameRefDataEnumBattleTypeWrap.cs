/*
 * Registers SLGGame.RefData.EnumBattleType with the Lua state L so scripts can read its eight
 * named values and convert raw input into the enum. __Register first gives the type an instance
 * side with no methods or properties. It then builds a class table holding the values and a
 * __CastFrom function. __CastFrom takes one argument: a number is cast, a string is matched
 * against the eight names, and any other type raises a Lua error. On success it pushes the enum
 * and reports one return value.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumBattleTypeWrap
	{
	    
		/// <summary>
		/// All calls share the translator found for L. The order of steps is fixed: the object side
		/// is begun and ended, then the class side is begun, filled with fields, and ended.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Passing all-zero counts and null member lists leaves the enum's instance metatable
			// without methods, getters or setters.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBattleType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBattleType), L, translator, null, null, null, null, null);
			// The 9 equals the fields added before EndClassRegister: eight named values plus
			// __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBattleType), L, null, 9, 0, 0);
			// Each named value is stored as a field of the class table under its name, pushed
			// through the translator.
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumBattleType.None);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "NormalFight", SLGGame.RefData.EnumBattleType.NormalFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "WildFight", SLGGame.RefData.EnumBattleType.WildFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "LevelStageFight", SLGGame.RefData.EnumBattleType.LevelStageFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "PlayerCastleFight", SLGGame.RefData.EnumBattleType.PlayerCastleFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "MapCityFight", SLGGame.RefData.EnumBattleType.MapCityFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "PlayerResourceFight", SLGGame.RefData.EnumBattleType.PlayerResourceFight);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "ArenaFight", SLGGame.RefData.EnumBattleType.ArenaFight);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBattleType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // xlua_tointeger reads the number at argument 1, and the C# enum cast does not
                // check it against the named values.
                translator.PushSLGGameRefDataEnumBattleType(L, (SLGGame.RefData.EnumBattleType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The eight names are compared in registration order. Because they are all
                // different, the first match is the only possible match.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "NormalFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.NormalFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WildFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.WildFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "LevelStageFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.LevelStageFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayerCastleFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.PlayerCastleFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MapCityFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.MapCityFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PlayerResourceFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.PlayerResourceFight);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ArenaFight"))
                {
                    translator.PushSLGGameRefDataEnumBattleType(L, SLGGame.RefData.EnumBattleType.ArenaFight);
                }
                else
                {
                    // Raises a Lua error when a string names none of the eight values. The
                    // luaL_error result is returned as this function's result.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumBattleType!");
                }
            }
            else
            {
                // Covers nil, booleans, tables, userdata and a missing argument, which is anything
                // that is neither a number nor a string.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBattleType! Expect number or string, got + " + lua_type);
            }
			
            
            // One result, the enum pushed by whichever branch matched, goes back to Lua.
            return 1;
        }
		
		
	}
}
