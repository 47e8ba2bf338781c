/*
 * Exposes the C# enum EnumRangePos to Lua through xLua. __Register leaves the instance side empty
 * and fills the class table with the five named members and a __CastFrom function. __CastFrom
 * takes the first argument and produces the enum either by casting a number or by matching a
 * string to one of the five member names, raising a Lua error for anything else. Both look up the
 * ObjectTranslator for the calling Lua state from the pool.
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
    public class SLGGameRefDataEnumRangePosWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and the null handlers in EndObjectRegister mean nothing is added on the
            // instance side.
            Utils.BeginObjectRegister(typeof(EnumRangePos), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumRangePos), L, translator, null, null,
			    null, null, null);

            // The 6 counts the class fields registered below: NONE, INS, INS_POS, TAR, TAR_POS and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(EnumRangePos), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumRangePos.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INS", EnumRangePos.INS);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INS_POS", EnumRangePos.INS_POS);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TAR", EnumRangePos.TAR);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TAR_POS", EnumRangePos.TAR_POS);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            // The RegisterObject and RegisterFunc calls above must all come before this closing
            // call.
            Utils.EndClassRegister(typeof(EnumRangePos), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No range check is made; 20 is pushed as (EnumRangePos)20.
                translator.PushSLGGameRefDataEnumRangePos(L, (EnumRangePos)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The comparisons test whole-string equality, so "INS" and "INS_POS" each reach
                // their own branch; "TAR_POS" yields EnumRangePos.TAR_POS.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumRangePos(L, EnumRangePos.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INS"))
                {
                    translator.PushSLGGameRefDataEnumRangePos(L, EnumRangePos.INS);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INS_POS"))
                {
                    translator.PushSLGGameRefDataEnumRangePos(L, EnumRangePos.INS_POS);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TAR"))
                {
                    translator.PushSLGGameRefDataEnumRangePos(L, EnumRangePos.TAR);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TAR_POS"))
                {
                    translator.PushSLGGameRefDataEnumRangePos(L, EnumRangePos.TAR_POS);
                }
                
                else
                {
                    // A string matching none of the five names raises a Lua error here.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumRangePos!");
                }
            }
            else
            {
                // Numbers and strings are the only accepted types; anything else, or no argument,
                // fails here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumRangePos! Expect number or string, got + " + lua_type);
            }

            // The one value left on the stack is the converted enum.
            return 1;
        }
    }
}
