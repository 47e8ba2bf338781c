/*
 * Exposes BRIDAVEXTipType and its WARNING and HYPERLINK values to Lua. __Register installs both
 * values and __CastFrom on the class table for a given Lua state. __CastFrom later converts a Lua
 * number or one of those two names into the enum and pushes it through the state's
 * ObjectTranslator.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXTipTypeWrap
    {

        public BRIDAVEXTipTypeWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXTipType to Lua. The count below must grow with every newly registered value.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXTipType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXTipType), L, translator, null, null, null, null, null);
            // 3 is WARNING, HYPERLINK and __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXTipType), L, null, 3, 0, 0);

            // -4 is the class table set up by BeginClassRegister.
            Utils.RegisterObject(L, translator, -4, "WARNING", BRIDAVEXTipType.WARNING);
            Utils.RegisterObject(L, translator, -4, "HYPERLINK", BRIDAVEXTipType.HYPERLINK);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXTipType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Only the first argument's Lua type decides the branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No range check: any integer becomes an BRIDAVEXTipType.
                translator.PushBRIDAVEXTipType(L, (BRIDAVEXTipType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only exact names match, so "warning" goes to the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "WARNING"))
                {
                    translator.PushBRIDAVEXTipType(L, BRIDAVEXTipType.WARNING);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HYPERLINK"))
                {
                    translator.PushBRIDAVEXTipType(L, BRIDAVEXTipType.HYPERLINK);
                }
                else
                {
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXTipType!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string, such as nil, ends here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXTipType! Expect number or string, got + " + lua_type);
            }
            
            // Signals one pushed result.
            return 1;
        }
	}
}
