/*
 * Makes the C# enum EnumBuffAdditionType usable from Lua under xLua. __Register leaves the
 * instance side empty and fills the class table with the three named members and a __CastFrom
 * function. __CastFrom turns a Lua number or a member-name string into the enum value and raises a
 * Lua error for any other input. Both look up the ObjectTranslator that belongs to the calling Lua
 * state.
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
    public class SLGGameRefDataEnumBuffAdditionTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero and EndObjectRegister gets only nulls, because no instance
            // methods, fields or metamethods are added for this enum.
            Utils.BeginObjectRegister(typeof(EnumBuffAdditionType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumBuffAdditionType), L, translator, null, null,
			    null, null, null);

            // The 4 matches the class fields added below (NONE, BUFF, DEBUFF and __CastFrom), so
            // keep it in step when members are added.
            Utils.BeginClassRegister(typeof(EnumBuffAdditionType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumBuffAdditionType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BUFF", EnumBuffAdditionType.BUFF);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEBUFF", EnumBuffAdditionType.DEBUFF);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumBuffAdditionType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            // A number is cast straight to the enum without checking that it names a member, so 7
            // is pushed as (EnumBuffAdditionType)7.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumBuffAdditionType(L, (EnumBuffAdditionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumBuffAdditionType(L, EnumBuffAdditionType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BUFF"))
                {
                    translator.PushSLGGameRefDataEnumBuffAdditionType(L, EnumBuffAdditionType.BUFF);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEBUFF"))
                {
                    translator.PushSLGGameRefDataEnumBuffAdditionType(L, EnumBuffAdditionType.DEBUFF);
                }
                
                else
                {
                    // luaL_error raises a Lua error, so the script gets an error instead of a
                    // value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuffAdditionType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuffAdditionType! Expect number or string, got + " + lua_type);
            }

            // The single value left on the stack is the converted enum.
            return 1;
        }
    }
}
