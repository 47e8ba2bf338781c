/*
 * Makes the enum SLGGame.RefData.EnumBarracksType usable from Lua. The class table built by
 * __Register holds the three named values and __CastFrom, while enum instances get no members.
 * __CastFrom accepts a number or one of the three names and pushes the matching enum value, and it
 * raises a Lua error for anything else.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SLGGameRefDataEnumBarracksTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Nothing is registered for instances, so this begin/end pair adds nothing callable on
			// an enum value.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBarracksType), L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBarracksType), L, translator, null, null, null, null, null);

		  // There is no constructor for Lua. The field count 4 covers None, Barracks,
		  // MagicBarracks and __CastFrom.
		  Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBarracksType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumBarracksType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Barracks", SLGGame.RefData.EnumBarracksType.Barracks);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MagicBarracks", SLGGame.RefData.EnumBarracksType.MagicBarracks);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
            
			
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBarracksType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// Called from native Lua with the value to convert in slot 1.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Lua 1 becomes (sbyte)1 and then the member with underlying value 1. Only the low
                // eight bits of a larger integer survive the narrowing.
                translator.PushSLGGameRefDataEnumBarracksType(L, (SLGGame.RefData.EnumBarracksType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in order. Nil, booleans, tables and other values that are
                // neither number nor string skip this block and reach the type error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumBarracksType(L, SLGGame.RefData.EnumBarracksType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Barracks"))
                {
                    translator.PushSLGGameRefDataEnumBarracksType(L, SLGGame.RefData.EnumBarracksType.Barracks);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MagicBarracks"))
                {
                    translator.PushSLGGameRefDataEnumBarracksType(L, SLGGame.RefData.EnumBarracksType.MagicBarracks);
                }
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBarracksType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBarracksType! Expect number or string, got + " + lua_type);
            // This line is reached only after a push, so exactly one value is returned to Lua.
            return 1;
        }
    }
}
