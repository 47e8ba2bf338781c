/*
 * Makes the C# enum EnumPlayerBuffValueType readable from Lua through xLua. __Register adds no
 * instance members and puts the three named members and a __CastFrom function into the class
 * table. __CastFrom turns a Lua number or one of the three member-name strings into the enum and
 * raises a Lua error for other input. Both find the ObjectTranslator for the calling Lua state
 * through the pool.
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
    public class SLGGameRefDataEnumPlayerBuffValueTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All counts are zero and EndObjectRegister receives nulls, since instances expose no
            // members.
            Utils.BeginObjectRegister(typeof(EnumPlayerBuffValueType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumPlayerBuffValueType), L, translator, null, null,
			    null, null, null);

            // The 4 equals the class fields registered below: None, Value, Percent and __CastFrom.
            Utils.BeginClassRegister(typeof(EnumPlayerBuffValueType), L, null, 4, 0, 0);
			// The member names here are spelled None, Value and Percent, and Lua sees them exactly
			// as written.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", EnumPlayerBuffValueType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Value", EnumPlayerBuffValueType.Value);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Percent", EnumPlayerBuffValueType.Percent);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumPlayerBuffValueType), L, translator);
        }

        /// <summary>
        /// Marked as a lua_CSFunction callback so native Lua code can call it in ahead-of-time
        /// compiled builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast directly, so 5 becomes (EnumPlayerBuffValueType)5 even
                // without a matching member.
                translator.PushSLGGameRefDataEnumPlayerBuffValueType(L, (EnumPlayerBuffValueType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // String input must equal one of the literals below exactly; "Percent" yields
                // EnumPlayerBuffValueType.Percent.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumPlayerBuffValueType(L, EnumPlayerBuffValueType.None);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Value"))
                {
                    translator.PushSLGGameRefDataEnumPlayerBuffValueType(L, EnumPlayerBuffValueType.Value);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Percent"))
                {
                    translator.PushSLGGameRefDataEnumPlayerBuffValueType(L, EnumPlayerBuffValueType.Percent);
                }
                
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumPlayerBuffValueType!");
                }
            }
            else
            {
                // Every other Lua type, or a missing argument, ends with a Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumPlayerBuffValueType! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
