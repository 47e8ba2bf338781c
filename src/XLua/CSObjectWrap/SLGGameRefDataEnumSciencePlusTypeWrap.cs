/*
 * Exposes the C# enum SLGGame.RefData.EnumSciencePlusType to Lua through xLua with an empty
 * instance metatable and a class table. That table holds the four named values and __CastFrom,
 * which converts a Lua number or member name into the enum and pushes it through the state's
 * ObjectTranslator.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumSciencePlusTypeWrap 
    {
		
        private static LuaCSFunction cachedFunction = null;
		
		public SLGGameRefDataEnumSciencePlusTypeWrap() { }
	
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSciencePlusType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSciencePlusType), L, translator, null, null, null, null, null);
			
			// 5 counts the class-table entries registered next: four enum values plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSciencePlusType), L, null, 5, 0, 0);
			// -4 reaches the class table relative to the stack top left by BeginClassRegister, so
			// these calls must stay between the Begin and End class calls.
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumSciencePlusType.None);
			Utils.RegisterObject(L, translator, -4, "PassiveSkill", SLGGame.RefData.EnumSciencePlusType.PassiveSkill);
			Utils.RegisterObject(L, translator, -4, "BuildingBuff", SLGGame.RefData.EnumSciencePlusType.BuildingBuff);
			Utils.RegisterObject(L, translator, -4, "PlayerBuff", SLGGame.RefData.EnumSciencePlusType.PlayerBuff);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSciencePlusType), L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CastFrom(RealStatePtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    
            // The integer is narrowed to sbyte first, so 260 becomes 4, and values without a named
            // member map to unnamed enum values rather than failing.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumSciencePlusType(L, (SLGGame.RefData.EnumSciencePlusType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matching is exact and case-sensitive; any other string reaches the error branch
                // below.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSciencePlusType(L, SLGGame.RefData.EnumSciencePlusType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PassiveSkill"))
                {
                    translator.PushSLGGameRefDataEnumSciencePlusType(L, SLGGame.RefData.EnumSciencePlusType.PassiveSkill);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "BuildingBuff"))
                {
                    translator.PushSLGGameRefDataEnumSciencePlusType(L, SLGGame.RefData.EnumSciencePlusType.BuildingBuff);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PlayerBuff"))
                {
                    translator.PushSLGGameRefDataEnumSciencePlusType(L, SLGGame.RefData.EnumSciencePlusType.PlayerBuff);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSciencePlusType!");
                }
            }
            else
            {
                // Any Lua type other than number or string is rejected, with the received type in
                // the message.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSciencePlusType! Expect number or string, got + " + lua_type);
            }
            
            // One result, the pushed enum value, is returned to Lua.
            return 1;
        }
	}
}
