/*
 * Registers BRIDAVEXVariableCalType with a Lua state: NONE, ADD, SUB, MUL and DIV become fields of
 * the type's class table, next to a __CastFrom converter. The instance side gets no members.
 * __CastFrom checks the Lua type of argument 1 first. It then casts a number, or tests a string
 * against each name in turn, and leaves one enum value on the stack.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes BRIDAVEXVariableCalType to Lua as named values plus a __CastFrom converter.
    /// </summary>
    public class BRIDAVEXVariableCalTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(BRIDAVEXVariableCalType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXVariableCalType), L, translator, null, null, null, null, null);

			// 6 counts the five values plus __CastFrom registered below.
			Utils.BeginClassRegister(typeof(BRIDAVEXVariableCalType), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXVariableCalType.NONE);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ADD", BRIDAVEXVariableCalType.ADD);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SUB", BRIDAVEXVariableCalType.SUB);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MUL", BRIDAVEXVariableCalType.MUL);
        	Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIV", BRIDAVEXVariableCalType.DIV);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXVariableCalType), L, translator);
        }

		
		/// <summary>
		/// The static field keeps the delegate reachable for as long as native Lua holds a pointer
		/// to it.
		/// </summary>
		static LuaCSFunction __CastFrom = new LuaCSFunction(_CastFrom);
		
		/// <summary>
		/// The attribute marks _CastFrom as a callback from native code, which ahead-of-time
		/// targets such as IL2CPP need to call a static C# method.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Only the first argument is read. Nil, booleans, tables and any other value that is
			// neither number nor string fall to the last branch and raise an error naming the Lua
			// type.
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
                // The integer is cast unchecked, so a number with no matching name still yields an
                // BRIDAVEXVariableCalType.
                translator.PushBRIDAVEXVariableCalType(L, (BRIDAVEXVariableCalType)LuaAPI.xlua_tointeger(L, 1));
			}
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in the order listed and the first match pushes its value. Any
                // string outside the five names raises a Lua error instead of returning a value.
                if(LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                    translator.PushBRIDAVEXVariableCalType(L, BRIDAVEXVariableCalType.NONE);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "ADD"))
                    translator.PushBRIDAVEXVariableCalType(L, BRIDAVEXVariableCalType.ADD);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "SUB"))
                    translator.PushBRIDAVEXVariableCalType(L, BRIDAVEXVariableCalType.SUB);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "MUL"))
                    translator.PushBRIDAVEXVariableCalType(L, BRIDAVEXVariableCalType.MUL);
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DIV"))
                    translator.PushBRIDAVEXVariableCalType(L, BRIDAVEXVariableCalType.DIV);
                else return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXVariableCalType!");
            }
			else
				return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXVariableCalType! Expect number or string, got + " + lua_type);
			
			// Returns the number of results left on the stack, here the single pushed value.
			return 1;
		}
		
	}
}
