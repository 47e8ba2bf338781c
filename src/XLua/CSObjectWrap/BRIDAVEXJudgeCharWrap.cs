/*
 * Gives Lua scripts the BRIDAVEXJudgeChar values NONE, AND and OR as fields of the type's class
 * table, plus a __CastFrom function that turns a Lua number or name into that enum. __Register
 * builds the instance table with no members and then the class table. __CastFrom reads its
 * argument through the ObjectTranslator found for the calling Lua state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes BRIDAVEXJudgeChar to Lua as named values plus a __CastFrom converter.
    /// </summary>
    public class BRIDAVEXJudgeCharWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Every count passed here is zero, so enum values carry no methods, getters or setters
			// of their own on the Lua side.
			Utils.BeginObjectRegister(typeof(BRIDAVEXJudgeChar), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXJudgeChar), L, translator, null, null, null, null, null);

			// The 4 equals the entries added below: three values and __CastFrom.
			Utils.BeginClassRegister(typeof(BRIDAVEXJudgeChar), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXJudgeChar.NONE);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AND", BRIDAVEXJudgeChar.AND);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OR", BRIDAVEXJudgeChar.OR);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXJudgeChar), L, translator);
        }

		
		/// <summary>
		/// The delegate is held in a static field so it is not garbage-collected while native Lua
		/// can still call it.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // There is no range check, so a call with 9 pushes (BRIDAVEXJudgeChar)9 whether or
                // not a name has that value.
                translator.PushBRIDAVEXJudgeChar(L, (BRIDAVEXJudgeChar)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                    translator.PushBRIDAVEXJudgeChar(L, BRIDAVEXJudgeChar.NONE);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "AND"))
                    translator.PushBRIDAVEXJudgeChar(L, BRIDAVEXJudgeChar.AND);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OR"))
                    translator.PushBRIDAVEXJudgeChar(L, BRIDAVEXJudgeChar.OR);
                else return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXJudgeChar!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXJudgeChar! Expect number or string, got + " + lua_type);
			
			// One result is left on the stack: the pushed enum value.
			return 1;
		}
		
	}
}
