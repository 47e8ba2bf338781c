/*
 * Lets Lua scripts use the C# enum EnumRangeType through xLua. __Register keeps the instance side
 * empty and fills the class table with the six named members and a __CastFrom function. Lua code
 * reads the constants directly or calls __CastFrom, which casts a number or matches a string
 * against the six member names and leaves one enum value on the stack. Input of any other kind, or
 * an unmatched string, raises a Lua error. Both methods get the ObjectTranslator tied to the
 * calling Lua state from the pool.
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
    public class SLGGameRefDataEnumRangeTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance members or metamethods are exposed, hence the zero counts and the null
            // handlers that follow.
            Utils.BeginObjectRegister(typeof(EnumRangeType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumRangeType), L, translator, null, null,
			    null, null, null);

            // The 7 matches the class fields registered below: NONE, SINGLE, CIRCLE, ALL,
            // FRONTROW, BACKROW and __CastFrom.
            Utils.BeginClassRegister(typeof(EnumRangeType), L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumRangeType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SINGLE", EnumRangeType.SINGLE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CIRCLE", EnumRangeType.CIRCLE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ALL", EnumRangeType.ALL);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FRONTROW", EnumRangeType.FRONTROW);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BACKROW", EnumRangeType.BACKROW);
			
			
			// Registered into the same class table as the constants, so Lua reaches it as a field
			// of EnumRangeType.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumRangeType), L, translator);
        }

        /// <summary>
        /// Marked as a lua_CSFunction callback so ahead-of-time compiled builds can call it from
        /// native Lua code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without checking that it names a member; 8 is pushed as
                // (EnumRangeType)8.
                translator.PushSLGGameRefDataEnumRangeType(L, (EnumRangeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The six literals are tested in order and the first equal one decides; "FRONTROW"
                // pushes EnumRangeType.FRONTROW.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SINGLE"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.SINGLE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CIRCLE"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.CIRCLE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ALL"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.ALL);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FRONTROW"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.FRONTROW);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BACKROW"))
                {
                    translator.PushSLGGameRefDataEnumRangeType(L, EnumRangeType.BACKROW);
                }
                
                else
                {
                    // Reached when the string equals none of the six names.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumRangeType!");
                }
            }
            else
            {
                // Any type other than number or string, including a call with no argument, raises
                // a Lua error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumRangeType! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
