/*
 * Lets Lua scripts use the EnumActorType enum. __Register gives instances no wrapper members. It
 * then builds a class table with seven named values, from None to BUILDINGSPLIT, plus a __CastFrom
 * function. __CastFrom reads one argument, maps an integer or an exact name to the enum, pushes
 * it, and errors on anything else.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumActorTypeWrap
    {
        public SLGGameRefDataEnumActorTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// No instance methods or properties are exposed: the counts are zero and
			// EndObjectRegister gets only nulls.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumActorType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumActorType), L, translator, null, null,
			    null,
			    null, null);
            // 8 matches the class-table entries added below: seven enum values and __CastFrom. It
            // must change whenever a RegisterObject line is added or removed.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumActorType), L, null, 8, 0, 0);
            // -4 is the position of the class table left on the Lua stack by BeginClassRegister.
            // Keys keep the enum's own casing, so only None is mixed case while the rest are upper
            // case.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumActorType.None);
            Utils.RegisterObject(L, translator, -4, "NORMAL", SLGGame.RefData.EnumActorType.NORMAL);
            Utils.RegisterObject(L, translator, -4, "HERO", SLGGame.RefData.EnumActorType.HERO);
            Utils.RegisterObject(L, translator, -4, "APPARATUS", SLGGame.RefData.EnumActorType.APPARATUS);
            Utils.RegisterObject(L, translator, -4, "TOWER", SLGGame.RefData.EnumActorType.TOWER);
            Utils.RegisterObject(L, translator, -4, "BUILDING", SLGGame.RefData.EnumActorType.BUILDING);
            Utils.RegisterObject(L, translator, -4, "BUILDINGSPLIT", SLGGame.RefData.EnumActorType.BUILDINGSPLIT);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumActorType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// The attribute lets native Lua code invoke this static callback on AOT builds.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The argument's Lua type selects the branch; only index 1 is read.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The number is narrowed to sbyte and cast without validation. 5 gives the member
				// valued 5, 1000 wraps to -24 in the default unchecked context, and neither result
				// is checked against a name.
				translator.PushSLGGameRefDataEnumActorType(L, (SLGGame.RefData.EnumActorType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // Each check uses the exact key spelling registered above, e.g. "HERO", in
                // registration order.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "NORMAL"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.NORMAL);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "HERO"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.HERO);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "APPARATUS"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.APPARATUS);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "TOWER"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.TOWER);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "BUILDING"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.BUILDING);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "BUILDINGSPLIT"))
                {
				    translator.PushSLGGameRefDataEnumActorType(L, SLGGame.RefData.EnumActorType.BUILDINGSPLIT);
                }
                else
                {
			        // A string that matches no name is rejected with an error instead of mapping
			        // to None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumActorType!");
                }
			}
			else
			{
			    // This covers every Lua type except number and string, and the LuaTypes name, e.g.
			    // LUA_TTABLE, ends the message.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumActorType! Expect number or string, got + " + lua_type);
            }
            
            // Reports the one enum value pushed by the branch that matched.
            return 1;
        }
	
		
		
		
    }
}
