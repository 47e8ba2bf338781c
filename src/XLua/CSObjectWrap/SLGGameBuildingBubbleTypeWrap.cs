/*
 * Makes SLGGame.BuildingBubbleType usable from Lua via xLua. __Register fills the type's Lua class
 * table with its thirteen members as named constants and adds __CastFrom, which converts a Lua
 * integer or member name into the enum value and pushes it back. Both methods fetch the
 * ObjectTranslator tied to the Lua state they receive, so registration has to happen on that state
 * before scripts touch the class. The registered constants and the names matched in __CastFrom are
 * two separate lists that must be changed together.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameBuildingBubbleTypeWrap
    {
		
        public SLGGameBuildingBubbleTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and null callbacks mean enum instances get no methods, fields or
            // indexers of their own from this wrapper.
            Utils.BeginObjectRegister(typeof(SLGGame.BuildingBubbleType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.BuildingBubbleType), L, translator, null, null, null, null, null);
			
            // 14 counts the class-table entries added before EndClassRegister: thirteen member
            // constants plus __CastFrom; raise it by one for each new member.
            Utils.BeginClassRegister(typeof(SLGGame.BuildingBubbleType), L, null, 14, 0, 0);
            // Index -4 reaches the class table that BeginClassRegister left on the Lua stack
            // beneath the three values pushed after it.
            Utils.RegisterObject(L, translator, -4, "None"	, SLGGame.BuildingBubbleType.None);
            Utils.RegisterObject(L, translator, -4, "ResourceCollect"	, SLGGame.BuildingBubbleType.ResourceCollect);
            Utils.RegisterObject(L, translator, -4, "ArmyIdle"	, SLGGame.BuildingBubbleType.ArmyIdle);
            Utils.RegisterObject(L, translator, -4, "ArmyRecruitOrCure"	, SLGGame.BuildingBubbleType.ArmyRecruitOrCure);
            Utils.RegisterObject(L, translator, -4, "ApparatusIdle"	, SLGGame.BuildingBubbleType.ApparatusIdle);
            Utils.RegisterObject(L, translator, -4, "ApparatusFree"	, SLGGame.BuildingBubbleType.ApparatusFree);
            Utils.RegisterObject(L, translator, -4, "ApparatusUpgrade"	, SLGGame.BuildingBubbleType.ApparatusUpgrade);
            Utils.RegisterObject(L, translator, -4, "ScienceIdle"	, SLGGame.BuildingBubbleType.ScienceIdle);
            Utils.RegisterObject(L, translator, -4, "ScienceFree"	, SLGGame.BuildingBubbleType.ScienceFree);
            Utils.RegisterObject(L, translator, -4, "ScienceResearch"	, SLGGame.BuildingBubbleType.ScienceResearch);
            Utils.RegisterObject(L, translator, -4, "PetSchoolIdle"	, SLGGame.BuildingBubbleType.PetSchoolIdle);
            Utils.RegisterObject(L, translator, -4, "PetSchoolFree"	, SLGGame.BuildingBubbleType.PetSchoolFree);
            Utils.RegisterObject(L, translator, -4, "PetSchoolResearch"	, SLGGame.BuildingBubbleType.PetSchoolResearch);
            // __CastFrom is stored beside the constants, so Lua reaches it as a field of the same
            // class table.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.BuildingBubbleType), L, translator);
            
		}
		
		
		/// <summary>
		/// Marks the method as a native callback for ahead-of-time builds such as IL2CPP, where Lua
		/// calls it through a function pointer.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // Only the first argument is examined; any further arguments are ignored.
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast straight to the enum, so a number that matches no member
                // still yields an enum value instead of an error.
                translator.PushSLGGameBuildingBubbleType(L, (SLGGame.BuildingBubbleType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one after another in the order registered above and the first
                // match wins; "ScienceFree" is found on the ninth comparison.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ResourceCollect"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ResourceCollect);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ArmyIdle"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ArmyIdle);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ArmyRecruitOrCure"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ArmyRecruitOrCure);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ApparatusIdle"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ApparatusIdle);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ApparatusFree"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ApparatusFree);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ApparatusUpgrade"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ApparatusUpgrade);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ScienceIdle"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ScienceIdle);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ScienceFree"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ScienceFree);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "ScienceResearch"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.ScienceResearch);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetSchoolIdle"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.PetSchoolIdle);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetSchoolFree"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.PetSchoolFree);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "PetSchoolResearch"))
                {
                    translator.PushSLGGameBuildingBubbleType(L, SLGGame.BuildingBubbleType.PetSchoolResearch);
                }
				else
				{
					// A string matching none of the thirteen names raises a Lua error; luaL_error
					// does not return, so its result is returned only to satisfy the compiler.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.BuildingBubbleType!");
				}
            }
			else
			{
				// Nil, booleans, tables and userdata, including an enum value already pushed by
				// the translator, all end here with an error.
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.BuildingBubbleType! Expect number or string, got + " + lua_type);
			}
            // Every successful branch pushed exactly one value, so one result is reported to the
            // Lua caller.
            return 1;
        }
	}
}
