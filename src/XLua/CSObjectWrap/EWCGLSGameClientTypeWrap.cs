/*
 * Binds EWCGLSGameClientType into xLua so scripts can use its seven named constants and convert
 * values with __CastFrom. __Register must run against a Lua state before those names exist there;
 * it leaves the instance side empty and fills the class table. __CastFrom accepts either an
 * integer, which it casts directly, or one of the seven exact names. It pushes the result through
 * the translator's PushEWCGLSGameClientType.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class EWCGLSGameClientTypeWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public EWCGLSGameClientTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(EWCGLSGameClientType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(EWCGLSGameClientType), L, translator, null, null, null
					, null, null);

			// 8 equals the seven constants plus __CastFrom. The -4 in the calls below addresses
			// this class table, which lies under the meta, getter and setter tables.
			Utils.BeginClassRegister(typeof(EWCGLSGameClientType), L, null, 8, 0, 0);
			Utils.RegisterObject(L, translator, -4, "NONE", EWCGLSGameClientType.NONE);
			Utils.RegisterObject(L, translator, -4, "USER", EWCGLSGameClientType.USER);
			Utils.RegisterObject(L, translator, -4, "USER_CHECK_CODE", EWCGLSGameClientType.USER_CHECK_CODE);
			Utils.RegisterObject(L, translator, -4, "VISITORS", EWCGLSGameClientType.VISITORS);
			Utils.RegisterObject(L, translator, -4, "CHEAT", EWCGLSGameClientType.CHEAT);
			Utils.RegisterObject(L, translator, -4, "USER_W_LIST", EWCGLSGameClientType.USER_W_LIST);
			Utils.RegisterObject(L, translator, -4, "USER_CHECK_CODE_W_LIST", EWCGLSGameClientType.USER_CHECK_CODE_W_LIST);
			
			// Registered in the same class table as the constants, so Lua reaches it through the
			// class alongside them.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			// EndClassRegister consumes the tables BeginClassRegister pushed, so the two calls
			// must stay paired, with nothing else left on the stack between them.
			Utils.EndClassRegister(typeof(EWCGLSGameClientType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        // There is no range check: an integer that matches none of the seven constants
		        // still becomes an EWCGLSGameClientType value.
		        translator.PushEWCGLSGameClientType(L, (EWCGLSGameClientType)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in order with exact string comparison. "USER" and
                // "USER_CHECK_CODE" do not interfere, because each test is a whole-string match.
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.NONE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "USER"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.USER);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "USER_CHECK_CODE"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.USER_CHECK_CODE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "VISITORS"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.VISITORS);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "CHEAT"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.CHEAT);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "USER_W_LIST"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.USER_W_LIST);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "USER_CHECK_CODE_W_LIST"))
                {
                    translator.PushEWCGLSGameClientType(L, EWCGLSGameClientType.USER_CHECK_CODE_W_LIST);
                }
                else
                {
                    return LuaDLL.Lua.luaL_error(L, "invalid string for EWCGLSGameClientType!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for EWCGLSGameClientType! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
