/*
 * Exposes the EnumHeroType enum to Lua. __Register leaves instances without wrapper members and
 * fills a class table with seven values, None and six Phy/Mag style members, plus __CastFrom. At
 * runtime __CastFrom accepts a Lua integer or one of those seven names, pushes the matching enum
 * value, and raises a Lua error for anything else.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumHeroTypeWrap
    {
        public SLGGameRefDataEnumHeroTypeWrap()
		{
		}
	
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up per Lua state and is passed to every registration call
			// below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The zero counts and the nulls passed to EndObjectRegister register no instance
			// methods, getters or setters.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHeroType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHeroType), L, translator, null, null,
			    null,
			    null, null);
            // 8 equals seven RegisterObject entries plus __CastFrom. Adding or removing a member
            // means adjusting this count and the matching lines.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHeroType), L, null, 8, 0, 0);
            // -4 addresses the class table that BeginClassRegister placed on the Lua stack; each
            // entry is keyed by the member name.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumHeroType.None);
            Utils.RegisterObject(L, translator, -4, "PhyAtkStyle", SLGGame.RefData.EnumHeroType.PhyAtkStyle);
            Utils.RegisterObject(L, translator, -4, "MagAtkStyle", SLGGame.RefData.EnumHeroType.MagAtkStyle);
            Utils.RegisterObject(L, translator, -4, "PhyDefStyle", SLGGame.RefData.EnumHeroType.PhyDefStyle);
            Utils.RegisterObject(L, translator, -4, "MagDefStyle", SLGGame.RefData.EnumHeroType.MagDefStyle);
            Utils.RegisterObject(L, translator, -4, "PhyBalStyle", SLGGame.RefData.EnumHeroType.PhyBalStyle);
            Utils.RegisterObject(L, translator, -4, "MagBalStyle", SLGGame.RefData.EnumHeroType.MagBalStyle);
            
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			
		    Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHeroType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// This attribute is required for Lua to call the static method through a native pointer on
		/// AOT builds.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only argument 1 is examined; its Lua type picks the branch.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// The integer is narrowed to sbyte and cast without validation. 6 gives the member
				// valued 6, and 256 wraps to 0 in the default unchecked context.
				translator.PushSLGGameRefDataEnumHeroType(L, (SLGGame.RefData.EnumHeroType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
			{
                // The seven names are compared in registration order against the exact keys used
                // above. "MagBalStyle" is reached only after six failed checks.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PhyAtkStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.PhyAtkStyle);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "MagAtkStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.MagAtkStyle);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PhyDefStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.PhyDefStyle);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "MagDefStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.MagDefStyle);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PhyBalStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.PhyBalStyle);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "MagBalStyle"))
                {
				    translator.PushSLGGameRefDataEnumHeroType(L, SLGGame.RefData.EnumHeroType.MagBalStyle);
                }
                else
                {
			        // An unrecognised name raises an error rather than defaulting to None.
			        return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumHeroType!");
                }
			}
			else
			{
			    // All argument types other than number and string end here, and the LuaTypes name,
			    // such as LUA_TBOOLEAN, closes the message.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHeroType! Expect number or string, got + " + lua_type);
            }
            
            // Returns the one enum value pushed by the matched branch.
            return 1;
        }
	
		
		
		
    }
}
