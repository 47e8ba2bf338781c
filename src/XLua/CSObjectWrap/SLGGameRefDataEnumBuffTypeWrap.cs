/*
 * Lets Lua scripts use the C# enum EnumBuffType through xLua. __Register keeps the instance side
 * empty and fills the class table with the four named members and a __CastFrom function.
 * __CastFrom reads its first argument, casts a number or matches a string against the four member
 * names, and leaves one enum value on the stack or raises a Lua error.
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
    public class SLGGameRefDataEnumBuffTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance members or metamethods are added, hence the zero counts and the nulls in
            // EndObjectRegister.
            Utils.BeginObjectRegister(typeof(EnumBuffType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumBuffType), L, translator, null, null,
			    null, null, null);

            // 5 is the count of class fields registered below: NONE, Shield, Dot, HealDot and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(EnumBuffType), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumBuffType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Shield", EnumBuffType.Shield);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Dot", EnumBuffType.Dot);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HealDot", EnumBuffType.HealDot);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            // Every RegisterObject and RegisterFunc call for the class table has to come before
            // this closing call.
            Utils.EndClassRegister(typeof(EnumBuffType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without a range check, so a value with no named member is
                // still pushed as EnumBuffType.
                translator.PushSLGGameRefDataEnumBuffType(L, (EnumBuffType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only these four exact literals are recognised; for example "Dot" yields
                // EnumBuffType.Dot and any other string hits the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumBuffType(L, EnumBuffType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Shield"))
                {
                    translator.PushSLGGameRefDataEnumBuffType(L, EnumBuffType.Shield);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Dot"))
                {
                    translator.PushSLGGameRefDataEnumBuffType(L, EnumBuffType.Dot);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HealDot"))
                {
                    translator.PushSLGGameRefDataEnumBuffType(L, EnumBuffType.HealDot);
                }
                
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuffType!");
                }
            }
            else
            {
                // Tables, booleans, nil and a missing argument all fail here with a Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuffType! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
