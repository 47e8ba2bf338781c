/*
 * Registers the EnumActivityType enum with a Lua state so scripts can read its twelve named values
 * and convert raw input into it. __Register first sets up an instance side with no members. It
 * then opens a class table, stores each value under its name, adds __CastFrom and closes the
 * table. __CastFrom is the runtime entry point: it reads its first Lua argument, accepts an
 * integer or one of the twelve names, and pushes the matching enum value. Any other input raises a
 * Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumActivityTypeWrap
    {
        public SLGGameRefDataEnumActivityTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			// Each Lua state has its own translator, and the same lookup by L is repeated in
			// __CastFrom because callbacks receive only the state pointer.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The 0 counts and -1 meta argument register no instance methods or accessors, and
			// EndObjectRegister receives null for all its tables to match.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumActivityType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumActivityType), L, translator, null, null,
			    null,
			    null, null);
            // 13 is the class-table entry count: twelve enum values registered below plus
            // __CastFrom. A new enum member needs both a RegisterObject call and an increment
            // here.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumActivityType), L, null, 13, 0, 0);
            // Index -4 points at the class table that BeginClassRegister leaves on the stack; each
            // entry's key is the member name and its value is the boxed enum.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumActivityType.None);
            Utils.RegisterObject(L, translator, -4, "Infernal", SLGGame.RefData.EnumActivityType.Infernal);
            Utils.RegisterObject(L, translator, -4, "Single", SLGGame.RefData.EnumActivityType.Single);
            Utils.RegisterObject(L, translator, -4, "Hunt", SLGGame.RefData.EnumActivityType.Hunt);
            Utils.RegisterObject(L, translator, -4, "Resource", SLGGame.RefData.EnumActivityType.Resource);
            Utils.RegisterObject(L, translator, -4, "Visit", SLGGame.RefData.EnumActivityType.Visit);
            Utils.RegisterObject(L, translator, -4, "PubTask", SLGGame.RefData.EnumActivityType.PubTask);
            Utils.RegisterObject(L, translator, -4, "Merit", SLGGame.RefData.EnumActivityType.Merit);
            Utils.RegisterObject(L, translator, -4, "Altar", SLGGame.RefData.EnumActivityType.Altar);
            Utils.RegisterObject(L, translator, -4, "FestivalExchange", SLGGame.RefData.EnumActivityType.FestivalExchange);
            Utils.RegisterObject(L, translator, -4, "FestivalShop", SLGGame.RefData.EnumActivityType.FestivalShop);
            Utils.RegisterObject(L, translator, -4, "CityOccupy", SLGGame.RefData.EnumActivityType.CityOccupy);
            
			// __CastFrom shares the class table with the values. An enum member named __CastFrom
			// would therefore compete for the same key.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    // Closes the registration begun at BeginClassRegister. The -4 index used in between
		    // depends on nothing else being pushed in between.
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumActivityType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// This marks the method as a native-callable callback, which AOT platforms require because
		/// Lua invokes it through a function pointer.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only the first argument decides the branch; further arguments are ignored.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The Lua integer is narrowed to sbyte, then cast to the enum without checking
				// that a name exists for it. 7 yields the member valued 7, and 200 wraps to -56 in
				// the default unchecked context.
				translator.PushSLGGameRefDataEnumActivityType(L, (SLGGame.RefData.EnumActivityType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // Names are compared one by one in registration order, so "CityOccupy" is pushed
                // only after eleven failed comparisons. The spellings here must stay identical to
                // the keys registered above.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Infernal"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Infernal);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Single"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Single);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Hunt"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Hunt);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Resource"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Resource);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Visit"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Visit);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PubTask"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.PubTask);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Merit"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Merit);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Altar"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.Altar);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "FestivalExchange"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.FestivalExchange);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "FestivalShop"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.FestivalShop);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "CityOccupy"))
                {
				    translator.PushSLGGameRefDataEnumActivityType(L, SLGGame.RefData.EnumActivityType.CityOccupy);
                }
                else
                {
			        // An unrecognised name raises an error; there is no fallback to None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumActivityType!");
                }
			}
			else
			{
			    // Nil, boolean, table, function and userdata arguments land here. The LuaTypes
			    // name, such as LUA_TNIL, is appended to the message.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumActivityType! Expect number or string, got + " + lua_type);
            }
            
            // One return value: the enum pushed by the matching branch.
            return 1;
        }
	
		
		
		
    }
}
