/*
 * Registers the EnumMoveType enum with Lua: a class table holding None, ground and fly, plus
 * __CastFrom. Instances get no wrapper members. __CastFrom turns a Lua integer or one of those
 * names into a pushed enum value and raises a Lua error otherwise.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumMoveTypeWrap
    {
        public SLGGameRefDataEnumMoveTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// No instance methods or accessors are registered: the counts are zero and
			// EndObjectRegister gets only nulls.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumMoveType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumMoveType), L, translator, null, null,
			    null,
			    null, null);
            // 4 is the number of class-table entries below: three enum values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumMoveType), L, null, 4, 0, 0);
            // -4 is where BeginClassRegister left the class table. The keys keep the enum's
            // casing, so two are lowercase: ground and fly.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumMoveType.None);
            Utils.RegisterObject(L, translator, -4, "ground", SLGGame.RefData.EnumMoveType.ground);
            Utils.RegisterObject(L, translator, -4, "fly", SLGGame.RefData.EnumMoveType.fly);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumMoveType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// The attribute lets native Lua code call this static callback on AOT builds.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The integer is narrowed to sbyte and cast without checking for a named member,
				// so 2 yields the member valued 2.
				translator.PushSLGGameRefDataEnumMoveType(L, (SLGGame.RefData.EnumMoveType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // These comparisons use the same lowercase spellings as the registered keys, tried
                // in order.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumMoveType(L, SLGGame.RefData.EnumMoveType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "ground"))
                {
				    translator.PushSLGGameRefDataEnumMoveType(L, SLGGame.RefData.EnumMoveType.ground);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "fly"))
                {
				    translator.PushSLGGameRefDataEnumMoveType(L, SLGGame.RefData.EnumMoveType.fly);
                }
                else
                {
			        // An unknown name raises an error instead of falling back to None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumMoveType!");
                }
			}
			else
			{
			    // Any type other than number or string ends here, and the message ends with the
			    // Lua type's name, for example LUA_TTABLE.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumMoveType! Expect number or string, got + " + lua_type);
            }
            
            // Returns one value, the enum pushed above.
            return 1;
        }
	
		
		
		
    }
}
