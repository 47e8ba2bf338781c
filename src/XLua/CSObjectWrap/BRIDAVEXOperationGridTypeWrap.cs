/*
 * Binds BRIDAVEXOperationGridType into Lua as two named values, NORMAL and HERO, plus a __CastFrom
 * converter. __Register must run for a Lua state before scripts in that state read those fields.
 * __CastFrom looks up that state's translator on every call and pushes the converted value.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXOperationGridTypeWrap
    {

        public BRIDAVEXOperationGridTypeWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXOperationGridType to Lua. Adding a member means adding a RegisterObject
        /// line, a __CastFrom branch and raising the count.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXOperationGridType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXOperationGridType), L, translator, null, null, null, null, null);
            // Worked count: NORMAL, HERO and __CastFrom make 3.
            Utils.BeginClassRegister(typeof(BRIDAVEXOperationGridType), L, null, 3, 0, 0);

            // -4 addresses the class table that BeginClassRegister sets up, so these lines stay
            // between the Begin and End calls.
            Utils.RegisterObject(L, translator, -4, "NORMAL", BRIDAVEXOperationGridType.NORMAL);
            Utils.RegisterObject(L, translator, -4, "HERO", BRIDAVEXOperationGridType.HERO);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXOperationGridType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numeric input bypasses the name chain entirely, so 5 is accepted just as readily
                // as a member's value.
                translator.PushBRIDAVEXOperationGridType(L, (BRIDAVEXOperationGridType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only two names exist; any other string, a lower-case "hero" included, reaches
                // the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NORMAL"))
                {
                    translator.PushBRIDAVEXOperationGridType(L, BRIDAVEXOperationGridType.NORMAL);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO"))
                {
                    translator.PushBRIDAVEXOperationGridType(L, BRIDAVEXOperationGridType.HERO);
                }
                else
                {
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXOperationGridType!");
                }
            }
            else
            {
                // A nil or table argument lands here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXOperationGridType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
	}
}
