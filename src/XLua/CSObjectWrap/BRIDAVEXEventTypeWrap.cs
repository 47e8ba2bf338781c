/*
 * Makes the BRIDAVEXEventType enum reachable from Lua as a class table that holds one field per
 * named value plus a __CastFrom function. __Register builds that table once for a Lua state. It
 * declares an empty instance side, then fills the class side between BeginClassRegister and
 * EndClassRegister. __CastFrom does the work at call time, turning a Lua number or string into a
 * pushed enum value through the ObjectTranslator bound to that state. The two methods share no
 * fields, so they agree only through the name lists written in each.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state; Lua reaches it only through the static __Register and the __CastFrom
    /// function that __Register installs.
    /// </summary>
    public class BRIDAVEXEventTypeWrap
    {

        public BRIDAVEXEventTypeWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXEventType to Lua. The thirteen names registered here and the thirteen string
        /// branches in __CastFrom must list the same members. The count passed to
        /// BeginClassRegister must be one more than that number.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // Each Lua state has its own translator, so the lookup is keyed by L and done before
            // any value is pushed.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All-zero counts declare no instance methods, getters or setters, so the null
            // arguments to EndObjectRegister have nothing to install and enum values carry no
            // members in Lua.
            Utils.BeginObjectRegister(typeof(BRIDAVEXEventType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXEventType), L, translator, null, null, null, null, null);
            // Worked count: 13 RegisterObject calls plus the single RegisterFunc for __CastFrom
            // give 14.
            Utils.BeginClassRegister(typeof(BRIDAVEXEventType), L, null, 14, 0, 0);

            // Index -4 is the class table slot that BeginClassRegister sets up, so every
            // registration below must stay between the Begin and End calls.
            Utils.RegisterObject(L, translator, -4, "ATTACKED", BRIDAVEXEventType.ATTACKED);
            Utils.RegisterObject(L, translator, -4, "IMPORTANT_ATTACKED", BRIDAVEXEventType.IMPORTANT_ATTACKED);
            Utils.RegisterObject(L, translator, -4, "MINERAL_OCCUPIED", BRIDAVEXEventType.MINERAL_OCCUPIED);
            Utils.RegisterObject(L, translator, -4, "VIEW_ENEMY", BRIDAVEXEventType.VIEW_ENEMY);
            Utils.RegisterObject(L, translator, -4, "ALLY_ATTACKED", BRIDAVEXEventType.ALLY_ATTACKED);
            Utils.RegisterObject(L, translator, -4, "HERO_KILLED", BRIDAVEXEventType.HERO_KILLED);
            Utils.RegisterObject(L, translator, -4, "HERO_DEAD", BRIDAVEXEventType.HERO_DEAD);
            Utils.RegisterObject(L, translator, -4, "HERO_UNLOCKED", BRIDAVEXEventType.HERO_UNLOCKED);
            Utils.RegisterObject(L, translator, -4, "HERO_RELIVE", BRIDAVEXEventType.HERO_RELIVE);
            Utils.RegisterObject(L, translator, -4, "BUILDING_3DOPERATION", BRIDAVEXEventType.BUILDING_3DOPERATION);
            Utils.RegisterObject(L, translator, -4, "UNIT_PRODUCED", BRIDAVEXEventType.UNIT_PRODUCED);
            Utils.RegisterObject(L, translator, -4, "UNIT_RECYLE", BRIDAVEXEventType.UNIT_RECYLE);
            Utils.RegisterObject(L, translator, -4, "NORMAL_BEKILL", BRIDAVEXEventType.NORMAL_BEKILL);
			
			
			// Installed under the name __CastFrom on the class table, so Lua can call
			// BRIDAVEXEventType.__CastFrom(x) to convert a number or a name.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			// Closes the class registration opened by BeginClassRegister; the two calls bracket
			// every field added above.
			Utils.EndClassRegister(typeof(BRIDAVEXEventType), L, translator);
		}
		
		
		/// <summary>
		/// Marks the static method as a native callback so that AOT builds can hand it to the Lua
		/// runtime as a C function.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // Only argument 1 is read, and its Lua type picks the branch; any extra arguments are
            // ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers map by value with no lookup: a value that no member has still passes and
                // is pushed.
                translator.PushBRIDAVEXEventType(L, (BRIDAVEXEventType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in declaration order and compared exactly, so a lower-case
                // "attacked" falls through to the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "ATTACKED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.ATTACKED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "IMPORTANT_ATTACKED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.IMPORTANT_ATTACKED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "MINERAL_OCCUPIED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.MINERAL_OCCUPIED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "VIEW_ENEMY"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.VIEW_ENEMY);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ALLY_ATTACKED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.ALLY_ATTACKED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_KILLED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.HERO_KILLED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_DEAD"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.HERO_DEAD);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_UNLOCKED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.HERO_UNLOCKED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "HERO_RELIVE"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.HERO_RELIVE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "BUILDING_3DOPERATION"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.BUILDING_3DOPERATION);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UNIT_PRODUCED"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.UNIT_PRODUCED);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "UNIT_RECYLE"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.UNIT_RECYLE);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "NORMAL_BEKILL"))
                {
                    translator.PushBRIDAVEXEventType(L, BRIDAVEXEventType.NORMAL_BEKILL);
                }
                else
                {
					// luaL_error raises a Lua error and does not return normally; the return
					// statement only satisfies the C# signature.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXEventType!");
                }
            }
            else
            {
                // Covers nil, tables, booleans and userdata, including a value that is already a
                // BRIDAVEXEventType.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXEventType! Expect number or string, got + " + lua_type);
            }
            
            // Tells Lua that one result, the pushed enum value, is on the stack.
            return 1;
        }
	}
}
