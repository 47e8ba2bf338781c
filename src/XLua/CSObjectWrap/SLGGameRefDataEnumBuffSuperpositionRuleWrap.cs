/*
 * Exposes the C# enum EnumBuffSuperpositionRule to Lua through xLua. __Register adds nothing to
 * the instance side and puts the four named members and a __CastFrom function into the class
 * table. Lua code can read the members directly or call __CastFrom, which maps a number by casting
 * and a string by matching one of the four names, and raises a Lua error otherwise. The
 * ObjectTranslator used by both is looked up from the pool by Lua state.
 */
using System;
using XLua;
using SLGGame.RefData;
using SLGGame;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;




namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumBuffSuperpositionRuleWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and the null handlers passed to EndObjectRegister mean no instance
            // members are exposed.
            Utils.BeginObjectRegister(typeof(EnumBuffSuperpositionRule), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumBuffSuperpositionRule), L, translator, null, null,
			    null, null, null);

            // The 5 counts the class fields registered below: NONE, Refresh, Replace, Compare and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(EnumBuffSuperpositionRule), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumBuffSuperpositionRule.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Refresh", EnumBuffSuperpositionRule.Refresh);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Replace", EnumBuffSuperpositionRule.Replace);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Compare", EnumBuffSuperpositionRule.Compare);
			
			
			// Registered alongside the constants, so Lua reaches it as a field of the same class
			// table.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumBuffSuperpositionRule), L, translator);
        }

        /// <summary>
        /// The attribute marks this static method as a lua_CSFunction callback so ahead-of-time
        /// compiled builds can call it from native Lua code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted here; 9 becomes (EnumBuffSuperpositionRule)9 even if no
                // member has that value.
                translator.PushSLGGameRefDataEnumBuffSuperpositionRule(L, (EnumBuffSuperpositionRule)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The literals are tested in order and the first match wins; the string "Replace"
                // pushes EnumBuffSuperpositionRule.Replace.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumBuffSuperpositionRule(L, EnumBuffSuperpositionRule.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Refresh"))
                {
                    translator.PushSLGGameRefDataEnumBuffSuperpositionRule(L, EnumBuffSuperpositionRule.Refresh);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Replace"))
                {
                    translator.PushSLGGameRefDataEnumBuffSuperpositionRule(L, EnumBuffSuperpositionRule.Replace);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Compare"))
                {
                    translator.PushSLGGameRefDataEnumBuffSuperpositionRule(L, EnumBuffSuperpositionRule.Compare);
                }
                
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuffSuperpositionRule!");
                }
            }
            else
            {
                // Reached for every type other than number and string, including a call with no
                // argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuffSuperpositionRule! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
