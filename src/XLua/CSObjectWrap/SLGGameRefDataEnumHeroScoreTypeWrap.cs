/*
 * Exposes SLGGame.RefData.EnumHeroScoreType to Lua scripts. __Register gives the enum an instance
 * side with no methods or properties. It then fills a class table with nine named values, from
 * None through ArtifactStar, and adds a __CastFrom function. __CastFrom converts one argument into
 * the enum: a number is cast, a string is compared with the nine names, and anything else raises a
 * Lua error. On success it pushes the value and returns one result.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumHeroScoreTypeWrap
	{
	    
		/// <summary>
		/// Every call shares the translator that the pool holds for L. The steps must stay in this
		/// order: the object side is begun and ended, then the class side is begun, filled with
		/// fields, and ended.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The zero counts here and the nulls on the next line leave EnumHeroScoreType
			// instances without methods, getters or setters.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumHeroScoreType), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumHeroScoreType), L, translator, null, null, null, null, null);
			// The 10 is the number of class fields added below: nine named values plus __CastFrom.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumHeroScoreType), L, null, 10, 0, 0);
			// Each value is pushed through the translator and stored in the class table under its
			// name, so Lua can read, for example, the field HeroStar.
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumHeroScoreType.None);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "HeroLevel", SLGGame.RefData.EnumHeroScoreType.HeroLevel);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "HeroRank", SLGGame.RefData.EnumHeroScoreType.HeroRank);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "HeroStar", SLGGame.RefData.EnumHeroScoreType.HeroStar);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "HeroQuality", SLGGame.RefData.EnumHeroScoreType.HeroQuality);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "EquipLevel", SLGGame.RefData.EnumHeroScoreType.EquipLevel);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "EquipQuality", SLGGame.RefData.EnumHeroScoreType.EquipQuality);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "ArtifactQuality", SLGGame.RefData.EnumHeroScoreType.ArtifactQuality);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "ArtifactStar", SLGGame.RefData.EnumHeroScoreType.ArtifactStar);
			
			// Registered last among the class fields, just before EndClassRegister closes the
			// table.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumHeroScoreType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer read by xlua_tointeger is cast to the enum with no check against the
                // nine named values.
                translator.PushSLGGameRefDataEnumHeroScoreType(L, (SLGGame.RefData.EnumHeroScoreType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The nine names are tested in registration order. Since all are different, at
                // most one test can succeed.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroLevel"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.HeroLevel);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroRank"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.HeroRank);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroStar"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.HeroStar);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HeroQuality"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.HeroQuality);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipLevel"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.EquipLevel);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "EquipQuality"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.EquipQuality);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ArtifactQuality"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.ArtifactQuality);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ArtifactStar"))
                {
                    translator.PushSLGGameRefDataEnumHeroScoreType(L, SLGGame.RefData.EnumHeroScoreType.ArtifactStar);
                }
                else
                {
                    // Raises a Lua error when the string names none of the nine score types.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumHeroScoreType!");
                }
            }
            else
            {
                // Raises a Lua error for any type that is neither a number nor a string, such as
                // nil, boolean or table.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumHeroScoreType! Expect number or string, got + " + lua_type);
            }
			
            
            // Reports one return value to Lua: the enum pushed by the matching branch.
            return 1;
        }
		
		
	}
}
