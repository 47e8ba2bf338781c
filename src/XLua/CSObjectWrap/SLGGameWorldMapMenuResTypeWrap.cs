/*
 * Registers SLGGame.WorldMapMenuResType with xLua so Lua can read its six values (None, Space,
 * Monster, Resource, PlayerCity and WorldCity) from a class table. Numbers or names are converted
 * through __CastFrom. Registration and conversion share only the ObjectTranslator looked up for
 * the given Lua state; apart from the cached __CastFrom delegate, nothing is stored between calls.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    public class SLGGameWorldMapMenuResTypeWrap
    {
        private static XLua.LuaDLL.lua_CSFunction __cb___CastFrom = new XLua.LuaDLL.lua_CSFunction(__CastFrom);
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.WorldMapMenuResType);
		// Zero counts and null arguments mean the enum's values carry no methods or properties
		// visible from Lua.
		Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
		
		Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

		// 7 equals the six values plus __CastFrom.
		Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			Utils.RegisterObject(L, translator, -4, "None", SLGGame.WorldMapMenuResType.None );
            Utils.RegisterObject(L, translator, -4, "Space", SLGGame.WorldMapMenuResType.Space );
            Utils.RegisterObject(L, translator, -4, "Monster", SLGGame.WorldMapMenuResType.Monster );
            Utils.RegisterObject(L, translator, -4, "Resource", SLGGame.WorldMapMenuResType.Resource );
            Utils.RegisterObject(L, translator, -4, "PlayerCity", SLGGame.WorldMapMenuResType.PlayerCity );
            Utils.RegisterObject(L, translator, -4, "WorldCity", SLGGame.WorldMapMenuResType.WorldCity );
					
			Utils.RegisterFunc(L, -4, "__CastFrom", __cb___CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// Marks the method as a native callback so ahead-of-time builds can invoke it from Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The Lua type of the argument picks the conversion: number, string, or error.
            LuaTypes type = LuaAPI.lua_type(L, 1);
			if (type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameWorldMapMenuResType(L, (SLGGame.WorldMapMenuResType)LuaAPI.xlua_tointeger(L, 1));
            }
			else if (type == LuaTypes.LUA_TSTRING)
			{
				// Strings are compared against each member name in turn, exactly as spelled.
				if (LuaAPI.xlua_is_eq_str(L, 1, "None")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Space")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.Space);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Monster")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.Monster);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Resource")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.Resource);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "PlayerCity")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.PlayerCity);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldCity")) 
				{
					translator.PushSLGGameWorldMapMenuResType(L, SLGGame.WorldMapMenuResType.WorldCity);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for SLGGame.WorldMapMenuResType!");
				}
			}
            else
            {
			    // The message appends the LuaTypes value, so a table argument is reported by that
			    // type name.
			    return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.WorldMapMenuResType! Expect number or string, got + " + type);
            }
            // One return value: the enum pushed in whichever branch ran.
            return 1;
        }
    }
}
