/*
 * Binds SLGGame.RefData.EnumGuildJob for Lua scripts. __Register gives the enum an instance side
 * with no members. It then builds a class table with six named values (None through Member) and a
 * __CastFrom function. __CastFrom is how Lua turns a number or a name into the enum: it pushes the
 * value and returns one result, or raises a Lua error for unrecognised input.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumGuildJobWrap
	{
	    
		/// <summary>
		/// Each Utils call uses the translator found for L. The steps run in a fixed order: the
		/// object side is begun and ended, then the class side is begun, filled and ended.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts here and the nulls on the next line mean enum instances carry no
			// methods, getters or setters.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumGuildJob), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumGuildJob), L, translator, null, null, null, null, null);
			// The 7 matches the six named values plus __CastFrom added before EndClassRegister.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumGuildJob), L, null, 7, 0, 0);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumGuildJob.None);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "President", SLGGame.RefData.EnumGuildJob.President);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "VicePresident", SLGGame.RefData.EnumGuildJob.VicePresident);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Guardian", SLGGame.RefData.EnumGuildJob.Guardian);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Elite", SLGGame.RefData.EnumGuildJob.Elite);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Member", SLGGame.RefData.EnumGuildJob.Member);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumGuildJob), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast accepts any integer read from argument 1, even one that no named job
                // uses.
                translator.PushSLGGameRefDataEnumGuildJob(L, (SLGGame.RefData.EnumGuildJob)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The six names are distinct, so at most one test can match and the order of the
                // tests does not affect the outcome.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "President"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.President);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "VicePresident"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.VicePresident);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Guardian"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.Guardian);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Elite"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.Elite);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Member"))
                {
                    translator.PushSLGGameRefDataEnumGuildJob(L, SLGGame.RefData.EnumGuildJob.Member);
                }
                else
                {
                    // Raises a Lua error for a string that names none of the six jobs.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumGuildJob!");
                }
            }
            else
            {
                // Raises a Lua error for any type besides number and string, including nil.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumGuildJob! Expect number or string, got + " + lua_type);
            }
			
            
            // The enum pushed above is the single value returned to Lua.
            return 1;
        }
		
		
	}
}
