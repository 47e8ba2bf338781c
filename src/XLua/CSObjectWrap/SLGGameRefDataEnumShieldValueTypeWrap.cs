/*
 * Exposes the C# enum EnumShieldValueType to Lua under xLua. __Register keeps the instance side
 * empty and adds the three named members and a __CastFrom function to the class table. __CastFrom
 * converts a Lua number or a member-name string into the enum and raises a Lua error for any other
 * input.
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
    public class SLGGameRefDataEnumShieldValueTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero and EndObjectRegister gets nulls, because this enum exposes
            // no instance members.
            Utils.BeginObjectRegister(typeof(EnumShieldValueType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumShieldValueType), L, translator, null, null,
			    null, null, null);

            // The 4 equals the class fields registered below: NONE, Damage, Formula and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(EnumShieldValueType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumShieldValueType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Damage", EnumShieldValueType.Damage);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Formula", EnumShieldValueType.Formula);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumShieldValueType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast directly, so 6 is pushed as (EnumShieldValueType)6 even if no
                // member has that value.
                translator.PushSLGGameRefDataEnumShieldValueType(L, (EnumShieldValueType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // String input must equal one of these three literals; "Formula" yields
                // EnumShieldValueType.Formula.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumShieldValueType(L, EnumShieldValueType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Damage"))
                {
                    translator.PushSLGGameRefDataEnumShieldValueType(L, EnumShieldValueType.Damage);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Formula"))
                {
                    translator.PushSLGGameRefDataEnumShieldValueType(L, EnumShieldValueType.Formula);
                }
                
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumShieldValueType!");
                }
            }
            else
            {
                // Any other Lua type, or a missing argument, raises a Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumShieldValueType! Expect number or string, got + " + lua_type);
            }

            // One value, the converted enum, is returned to Lua.
            return 1;
        }
    }
}
