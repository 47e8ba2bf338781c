/*
 * Binds the EnumHeroAttackType enum into Lua. __Register creates no instance members and builds a
 * class table holding None, Melee and Ranged plus __CastFrom. __CastFrom converts a Lua integer or
 * one of those three names into a pushed enum value, or raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumHeroAttackTypeWrap
    {
        public SLGGameRefDataEnumHeroAttackTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// Zero counts and null tables: enum instances get no methods or accessors from this
			// wrapper.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHeroAttackType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHeroAttackType), L, translator, null, null,
			    null,
			    null, null);
            // 4 is three enum values plus __CastFrom, the entries registered into the class table
            // below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHeroAttackType), L, null, 4, 0, 0);
            // -4 refers to the class table BeginClassRegister left on the stack; the key is the
            // member name and the value is the boxed enum.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumHeroAttackType.None);
            Utils.RegisterObject(L, translator, -4, "Melee", SLGGame.RefData.EnumHeroAttackType.Melee);
            Utils.RegisterObject(L, translator, -4, "Ranged", SLGGame.RefData.EnumHeroAttackType.Ranged);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHeroAttackType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// The attribute marks this as a callback that native Lua code can invoke under AOT
		/// compilation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Numbers are narrowed to sbyte and cast with no check that a name exists. 1 gives
				// the member valued 1, and any value from -128 to 127 produces some enum value.
				translator.PushSLGGameRefDataEnumHeroAttackType(L, (SLGGame.RefData.EnumHeroAttackType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // Only these three exact names are accepted, tried in registration order.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumHeroAttackType(L, SLGGame.RefData.EnumHeroAttackType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Melee"))
                {
				    translator.PushSLGGameRefDataEnumHeroAttackType(L, SLGGame.RefData.EnumHeroAttackType.Melee);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Ranged"))
                {
				    translator.PushSLGGameRefDataEnumHeroAttackType(L, SLGGame.RefData.EnumHeroAttackType.Ranged);
                }
                else
                {
			        // An unmatched name is an error, not None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumHeroAttackType!");
                }
			}
			else
			{
			    // Nil, booleans, tables and other types end here, and the message names the Lua
			    // type, such as LUA_TNIL.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHeroAttackType! Expect number or string, got + " + lua_type);
            }
            
            // A single value, the pushed enum, is returned.
            return 1;
        }
	
		
		
		
    }
}
