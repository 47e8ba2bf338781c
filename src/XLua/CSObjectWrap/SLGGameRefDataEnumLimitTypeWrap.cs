/*
 * Gives Lua access to the enum SLGGame.RefData.EnumLimitType. __Register puts ten named values and
 * a __CastFrom function into the class table and registers nothing for instances. __CastFrom
 * converts either a Lua number, by integer cast, or a member name, by string comparison, into the
 * enum value and pushes it. Any other argument raises a Lua error. Both methods get the
 * ObjectTranslator tied to L, which does the pushing.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SLGGameRefDataEnumLimitTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero method, getter and setter counts mean enum values reach Lua without instance
			// members.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumLimitType), L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			// The null handlers in the end call match those zero counts.
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumLimitType), L, translator, null, null, null, null, null);

		  // The null creator leaves Lua with no way to construct the type. The field count 11 is
		  // the ten values plus __CastFrom, and it must grow with each new member.
		  Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumLimitType), L, null, 11, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumLimitType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Player", SLGGame.RefData.EnumLimitType.Player);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Castle", SLGGame.RefData.EnumLimitType.Castle);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Building", SLGGame.RefData.EnumLimitType.Building);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Tutorial", SLGGame.RefData.EnumLimitType.Tutorial);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Chapter", SLGGame.RefData.EnumLimitType.Chapter);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Power", SLGGame.RefData.EnumLimitType.Power);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Terrain", SLGGame.RefData.EnumLimitType.Terrain);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Activity", SLGGame.RefData.EnumLimitType.Activity);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SpecialActivity", SLGGame.RefData.EnumLimitType.SpecialActivity);
            // __CastFrom is registered after the values, so it sits beside them in the same class
            // table.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
            
			
			// Closes the class table and completes the type's binding on state L.
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumLimitType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// This is a Lua C function: it reads argument 1 and returns how many results it pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            // The translator is looked up again on each call, from the state passed in.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers and strings are the only accepted Lua types; any other type raises a Lua
            // error.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The value is narrowed to sbyte, so Lua 5 gives the member with underlying value
                // 5 and 130 wraps to -126. A number outside the named members still yields an enum
                // value.
                translator.PushSLGGameRefDataEnumLimitType(L, (SLGGame.RefData.EnumLimitType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is compared with each of the ten names in sequence, and the first
                // match is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Player"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Player);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Castle"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Castle);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Building"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Building);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Tutorial"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Tutorial);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Chapter"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Chapter);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Power"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Power);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Terrain"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Terrain);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Activity"))
                {
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.Activity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SpecialActivity"))
                {
                    // This is the last name checked; a string matching none of the ten reaches the
                    // error below.
                    translator.PushSLGGameRefDataEnumLimitType(L, SLGGame.RefData.EnumLimitType.SpecialActivity);
                }
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumLimitType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumLimitType! Expect number or string, got + " + lua_type);
            // The single pushed enum value is the function's one result.
            return 1;
        }
    }
}
