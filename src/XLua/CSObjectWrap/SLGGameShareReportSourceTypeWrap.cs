using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameShareReportSourceTypeWrap
    {
		
        public SLGGameShareReportSourceTypeWrap()
		{
		}
		
		/// <summary>
		/// Exposes SLGGame.ShareReportSourceType to Lua as a table of its two named values plus __CastFrom.
		/// </summary>
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Enum values have no instance methods, getters or setters, so the object side
            // registers zero of each.
            Utils.BeginObjectRegister(typeof(SLGGame.ShareReportSourceType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.ShareReportSourceType), L, translator, null, null, null, null, null);
			
            // The 3 counts the two values plus __CastFrom. Keep it in step when a member is
            // added.
            Utils.BeginClassRegister(typeof(SLGGame.ShareReportSourceType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Mail"	, SLGGame.ShareReportSourceType.Mail);
            Utils.RegisterObject(L, translator, -4, "Chat"	, SLGGame.ShareReportSourceType.Chat);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.ShareReportSourceType), L, translator);
            
		}
		
		
		/// <summary>
		/// Lets native Lua call this static method as a callback under AOT builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			// Numbers are cast without a range check, so any integer yields a ShareReportSourceType,
			// whether it is named or not.
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameShareReportSourceType(L, (SLGGame.ShareReportSourceType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Mail"))
                {
                    translator.PushSLGGameShareReportSourceType(L, SLGGame.ShareReportSourceType.Mail);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Chat"))
                {
                    translator.PushSLGGameShareReportSourceType(L, SLGGame.ShareReportSourceType.Chat);
                }
				else
				{
					// Names must match exactly. On a miss no default is pushed and a Lua error is
					// raised.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.ShareReportSourceType!");
				}
            }
			else
			{
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.ShareReportSourceType! Expect number or string, got + " + lua_type);
			}
            return 1;
        }
	}
}
