/*
 * Exposes SLGGame.EArmsType to Lua via xLua: __Register adds the three members as class-table
 * constants plus a __CastFrom converter, and __CastFrom maps a Lua integer or member name to the
 * enum and pushes it. Both look up the translator for the given Lua state, so registration must
 * come first.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameEArmsTypeWrap
    {
		
        public SLGGameEArmsTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.EArmsType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.EArmsType), L, translator, null, null, null, null, null);
			
            // 4 counts the three constants and __CastFrom added before EndClassRegister.
            Utils.BeginClassRegister(typeof(SLGGame.EArmsType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Apparatus"	, SLGGame.EArmsType.Apparatus);
            Utils.RegisterObject(L, translator, -4, "Science"	, SLGGame.EArmsType.Science);
            Utils.RegisterObject(L, translator, -4, "Astrology"	, SLGGame.EArmsType.Astrology);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.EArmsType), L, translator);
            
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast skips range checks, so an integer with no matching member still
                // produces an enum value.
                translator.PushSLGGameEArmsType(L, (SLGGame.EArmsType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are matched in the listed order; the first equal name wins.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Apparatus"))
                {
                    translator.PushSLGGameEArmsType(L, SLGGame.EArmsType.Apparatus);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushSLGGameEArmsType(L, SLGGame.EArmsType.Science);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Astrology"))
                {
                    translator.PushSLGGameEArmsType(L, SLGGame.EArmsType.Astrology);
                }
				else
				{
					// luaL_error raises and never returns; the return only keeps the compiler
					// satisfied.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.EArmsType!");
				}
            }
			else
			{
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.EArmsType! Expect number or string, got + " + lua_type);
			}
            // Exactly one pushed result goes back to Lua.
            return 1;
        }
	}
}
