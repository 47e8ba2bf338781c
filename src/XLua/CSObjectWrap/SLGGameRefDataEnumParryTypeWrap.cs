/*
 * Exposes the C# enum EnumParryType to Lua under xLua. __Register leaves the instance side empty
 * and fills the class table with the four named members plus a __CastFrom function. __CastFrom
 * converts its first argument, a number by cast or a member-name string by comparison, into the
 * enum, and raises a Lua error for other input.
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
    public class SLGGameRefDataEnumParryTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts here and nulls in EndObjectRegister: this enum gets no instance methods,
            // fields or metamethods.
            Utils.BeginObjectRegister(typeof(EnumParryType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumParryType), L, translator, null, null,
			    null, null, null);

            // 5 covers the class fields registered below: NONE, PHYS, MAGIC, CHAOS and __CastFrom.
            Utils.BeginClassRegister(typeof(EnumParryType), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumParryType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PHYS", EnumParryType.PHYS);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MAGIC", EnumParryType.MAGIC);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHAOS", EnumParryType.CHAOS);
			
			
			// Gives Lua an explicit conversion entry point next to the member constants.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumParryType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No check is made that the integer names a member; 4 is pushed as
                // (EnumParryType)4.
                translator.PushSLGGameRefDataEnumParryType(L, (EnumParryType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The literals are checked in order and the first match is pushed, so "MAGIC"
                // yields EnumParryType.MAGIC.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumParryType(L, EnumParryType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PHYS"))
                {
                    translator.PushSLGGameRefDataEnumParryType(L, EnumParryType.PHYS);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MAGIC"))
                {
                    translator.PushSLGGameRefDataEnumParryType(L, EnumParryType.MAGIC);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHAOS"))
                {
                    translator.PushSLGGameRefDataEnumParryType(L, EnumParryType.CHAOS);
                }
                
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumParryType!");
                }
            }
            else
            {
                // Any non-number, non-string argument, including none at all, raises a Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumParryType! Expect number or string, got + " + lua_type);
            }

            // Exactly one value, the converted enum, goes back to Lua.
            return 1;
        }
    }
}
