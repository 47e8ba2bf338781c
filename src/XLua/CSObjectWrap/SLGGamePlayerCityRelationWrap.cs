/*
 * Exposes the SLGGame.PlayerCityRelation enum to Lua. __Register fills a class table with the
 * enum's four named values and a __CastFrom function. __CastFrom converts a Lua number or
 * member-name string into the matching enum value and pushes it back onto the Lua stack. No
 * instance members are registered.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGamePlayerCityRelationWrap
    {
        /// <summary>
        /// Held in a static field so the delegate passed to native Lua stays referenced for as long
        /// as Lua may call it.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.PlayerCityRelation);
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// The count 5 matches what is added below: four values plus __CastFrom.
		Utils.BeginClassRegister(type, L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.PlayerCityRelation.None );
            Utils.RegisterObject(L, translator, -4, "Mine", SLGGame.PlayerCityRelation.Mine );
            Utils.RegisterObject(L, translator, -4, "Guild", SLGGame.PlayerCityRelation.Guild );
            Utils.RegisterObject(L, translator, -4, "Enemy", SLGGame.PlayerCityRelation.Enemy );
					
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
                // The integer is cast without a range check, so 9 yields (PlayerCityRelation)9
                // even when no named member has that value.
                translator.PushSLGGamePlayerCityRelation(L, (SLGGame.PlayerCityRelation)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				if (LuaAPI.xlua_is_eq_str(L, 1, "None")) 
				{
					translator.PushSLGGamePlayerCityRelation(L, SLGGame.PlayerCityRelation.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Mine")) 
				{
					translator.PushSLGGamePlayerCityRelation(L, SLGGame.PlayerCityRelation.Mine);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild")) 
				{
					translator.PushSLGGamePlayerCityRelation(L, SLGGame.PlayerCityRelation.Guild);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Enemy")) 
				{
					translator.PushSLGGamePlayerCityRelation(L, SLGGame.PlayerCityRelation.Enemy);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.PlayerCityRelation!");
				}
			}
            else
            {
			    // Nil, booleans, tables and any other argument that is neither a number nor a
			    // string end here with a Lua error that names the received type.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.PlayerCityRelation! Expect number or string, got + " + type);
            }
            return 1;
        }
    }
}
