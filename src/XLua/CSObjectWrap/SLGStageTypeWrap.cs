/*
 * Exposes SLGStageType to Lua. __Register places the eight values NONE through SEIGNIOR on the
 * class table along with a __CastFrom function. __CastFrom turns its first argument, a number or
 * one of those names, into an SLGStageType and pushes it as its only result. Numbers are cast as
 * they are, names are checked one after another, and anything else raises a Lua error.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
using XLua;
using UnityEngine;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// A static registration helper; instances carry no state.
    /// </summary>
    public class SLGStageTypeWrap 
    {
		public SLGStageTypeWrap()
		{
		}
        
        
        
		
		public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SLGStageType);
			// Zero counts: SLGStageType values have no instance members in Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Nine class fields: eight values plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 9, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", SLGStageType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAIN", SLGStageType.MAIN);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLE", SLGStageType.BATTLE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BATTLEREPLAY", SLGStageType.BATTLEREPLAY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ARENA", SLGStageType.ARENA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GUIDE", SLGStageType.GUIDE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL", SLGStageType.TUTORIAL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SEIGNIOR", SLGStageType.SEIGNIOR);
            
			
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
		
		
		
		
		/// <summary>
		/// Marked so that native Lua can call this static method under AOT compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if(lua_type == LuaTypes.LUA_TNUMBER)
            {
                // For example, __CastFrom(3) pushes (SLGStageType)3 without checking it against
                // the eight names.
                translator.PushSLGStageType(L, (SLGStageType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (lua_type == LuaTypes.LUA_TSTRING)
			{
				// Names are tested in registration order; "TUTORIAL" fails six tests before its
				// branch pushes TUTORIAL.
				if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
				{
					translator.PushSLGStageType(L, SLGStageType.NONE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MAIN"))
				{
					translator.PushSLGStageType(L, SLGStageType.MAIN);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLE"))
				{
					translator.PushSLGStageType(L, SLGStageType.BATTLE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BATTLEREPLAY"))
				{
					translator.PushSLGStageType(L, SLGStageType.BATTLEREPLAY);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ARENA"))
				{
					translator.PushSLGStageType(L, SLGStageType.ARENA);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "GUIDE"))
				{
					translator.PushSLGStageType(L, SLGStageType.GUIDE);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL"))
				{
					translator.PushSLGStageType(L, SLGStageType.TUTORIAL);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SEIGNIOR"))
				{
					translator.PushSLGStageType(L, SLGStageType.SEIGNIOR);
				}
				else
				{
					// An unmatched string, such as "PVP", raises this error.
					return LuaAPI.luaL_error(L, "invalid string for SLGStageType!");
				}
			}
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGStageType! Expect number or string, got + " + lua_type);
            }
            
            // One result is on the stack: the pushed SLGStageType.
            return 1;
        }
	}
}
