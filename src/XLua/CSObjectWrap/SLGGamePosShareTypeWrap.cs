/*
 * Binds SLGGame.PosShareType into an xLua state. __Register places the five members on the type's
 * Lua class table as named constants together with __CastFrom, which accepts a Lua integer or
 * member name, turns it into the enum and pushes it. Both methods use the ObjectTranslator found
 * for the Lua state passed in, so __Register has to run on that state before __CastFrom can be
 * reached from Lua.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGamePosShareTypeWrap
    {
		
        public SLGGamePosShareTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All-zero counts: enum instances get no methods or fields from this wrapper.
            Utils.BeginObjectRegister(typeof(SLGGame.PosShareType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.PosShareType), L, translator, null, null, null, null, null);
			
            // 6 is the number of class entries added below: five constants plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.PosShareType), L, null, 6, 0, 0);
            // -4 indexes the class table BeginClassRegister left on the stack.
            Utils.RegisterObject(L, translator, -4, "None"	, SLGGame.PosShareType.None);
            Utils.RegisterObject(L, translator, -4, "Surface"	, SLGGame.PosShareType.Surface);
            Utils.RegisterObject(L, translator, -4, "Bookmark"	, SLGGame.PosShareType.Bookmark);
            Utils.RegisterObject(L, translator, -4, "Radar"	, SLGGame.PosShareType.Radar);
            Utils.RegisterObject(L, translator, -4, "Report"	, SLGGame.PosShareType.Report);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.PosShareType), L, translator);
            
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast without checking it against the members, so any integer is
                // accepted.
                translator.PushSLGGamePosShareType(L, (SLGGame.PosShareType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each name is compared in turn; "Report" is matched on the fifth comparison.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGamePosShareType(L, SLGGame.PosShareType.None);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Surface"))
                {
                    translator.PushSLGGamePosShareType(L, SLGGame.PosShareType.Surface);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Bookmark"))
                {
                    translator.PushSLGGamePosShareType(L, SLGGame.PosShareType.Bookmark);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Radar"))
                {
                    translator.PushSLGGamePosShareType(L, SLGGame.PosShareType.Radar);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Report"))
                {
                    translator.PushSLGGamePosShareType(L, SLGGame.PosShareType.Report);
                }
				else
				{
					// Strings outside the five names raise a Lua error; luaL_error does not
					// return.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.PosShareType!");
				}
            }
			else
			{
				// Every other Lua type, nil included, is rejected here.
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.PosShareType! Expect number or string, got + " + lua_type);
			}
            // One pushed value is the single result.
            return 1;
        }
	}
}
