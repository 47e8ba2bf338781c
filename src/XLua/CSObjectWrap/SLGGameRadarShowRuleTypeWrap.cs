/*
 * Binds SLGGame.RadarShowRuleType for Lua scripts by registering All and MonsterNormal as static
 * entries, along with a __CastFrom function that converts numbers or those two names into the
 * enum.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameRadarShowRuleTypeWrap
    {
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.RadarShowRuleType);
		// The enum exposes no instance methods, getters or setters, so every object-side count is
		// 0 and every object-side table argument is null.
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// 3 equals the entries registered below: two values and __CastFrom.
		Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "All", SLGGame.RadarShowRuleType.All );
            Utils.RegisterObject(L, translator, -4, "MonsterNormal", SLGGame.RadarShowRuleType.MonsterNormal );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                // A number is read as an integer and cast straight to the enum; no check restricts
                // it to All or MonsterNormal.
                translator.PushSLGGameRadarShowRuleType(L, (SLGGame.RadarShowRuleType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "All")) 
				{
					translator.PushSLGGameRadarShowRuleType(L, SLGGame.RadarShowRuleType.All);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MonsterNormal")) 
				{
					translator.PushSLGGameRadarShowRuleType(L, SLGGame.RadarShowRuleType.MonsterNormal);
				}
				else
				{
					// Raises a Lua error in the calling script for any string other than the two
					// exact names.
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.RadarShowRuleType!");
				}
			}
            else
            {
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RadarShowRuleType! Expect number or string, got + " + type);
            }
            return 1;
        }
    }
}
