/*
 * Bridges SLGGame.UEWCGUISceneLoginViewEnum into Lua. __Register looks up the translator bound to
 * the given Lua state, leaves the object side empty, and fills a class table with nine named
 * values and __CastFrom. __CastFrom accepts either an integer or one of the nine exact names and
 * pushes the corresponding enum value. Anything else raises a Lua error, so a script gets either a
 * valid enum object or a failure, never a silent default.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameUEWCGUISceneLoginViewEnumWrap
    {
        /// <summary>
        /// Static so one delegate instance serves every registration and stays referenced while
        /// native Lua holds a pointer to it.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.UEWCGUISceneLoginViewEnum);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// 10 matches the nine values below plus __CastFrom; each RegisterObject uses -4, a stack
		// index relative to the top, to reach the class table opened here.
		Utils.BeginClassRegister(type, L, null, 10, 0, 0);
			Utils.RegisterObject(L, translator, -4, "DEFAULT", SLGGame.UEWCGUISceneLoginViewEnum.DEFAULT );
            Utils.RegisterObject(L, translator, -4, "ACCOUNT_SELECT", SLGGame.UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT );
            Utils.RegisterObject(L, translator, -4, "INPUT_ACCOUNT", SLGGame.UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT );
            Utils.RegisterObject(L, translator, -4, "LOGINING", SLGGame.UEWCGUISceneLoginViewEnum.LOGINING );
            Utils.RegisterObject(L, translator, -4, "SDK_INIT", SLGGame.UEWCGUISceneLoginViewEnum.SDK_INIT );
            Utils.RegisterObject(L, translator, -4, "SDK_LOGIN", SLGGame.UEWCGUISceneLoginViewEnum.SDK_LOGIN );
            Utils.RegisterObject(L, translator, -4, "LOGINSUC", SLGGame.UEWCGUISceneLoginViewEnum.LOGINSUC );
            Utils.RegisterObject(L, translator, -4, "SDK_LOGIN_TEST", SLGGame.UEWCGUISceneLoginViewEnum.SDK_LOGIN_TEST );
            Utils.RegisterObject(L, translator, -4, "LOGIN_FAIL", SLGGame.UEWCGUISceneLoginViewEnum.LOGIN_FAIL );
					
			// Exposed as a static function in the same class table as the values, so scripts call
			// it through the type itself.
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
			// Numeric input bypasses the name list entirely; the integer is cast without
			// validation, so numbers outside the nine members are pushed as they are.
			if (type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, (SLGGame.UEWCGUISceneLoginViewEnum)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				// Names are tested one by one in the order written; the first exact match wins,
				// and since all nine names are distinct, at most one can match.
				if (LuaAPI.xlua_is_eq_str(L, 1, "DEFAULT")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.DEFAULT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ACCOUNT_SELECT")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "INPUT_ACCOUNT")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGINING")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.LOGINING);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SDK_INIT")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.SDK_INIT);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SDK_LOGIN")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.SDK_LOGIN);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGINSUC")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.LOGINSUC);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "SDK_LOGIN_TEST")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.SDK_LOGIN_TEST);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGIN_FAIL")) 
				{
					translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, SLGGame.UEWCGUISceneLoginViewEnum.LOGIN_FAIL);
				}
				else
				{
					// A string that is none of the nine names, including a lowercase form such as
					// "sdk_init", ends in a Lua error.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.UEWCGUISceneLoginViewEnum!");
				}
			}
            else
            {
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.UEWCGUISceneLoginViewEnum! Expect number or string, got + " + type);
            }
            // Returns a count of one because each successful branch pushed exactly one value.
            return 1;
        }
    }
}
