/*
 * Publishes BRIDAVEXResourceTipType to Lua. __Register installs NORMAL, ADD, REDUCE and __CastFrom
 * on the enum's class table. __CastFrom turns a Lua number or member name into the enum at call
 * time. Both methods fetch the ObjectTranslator bound to the given Lua state, so conversions go
 * through the same translator as registration.
 */
using System;
using XLua;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class BRIDAVEXResourceTipTypeWrap
    {

        public BRIDAVEXResourceTipTypeWrap()
        {
        }

        /// <summary>
        /// Exposes BRIDAVEXResourceTipType to Lua. The names, the string branches and the count must
        /// change together.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // RegisterObject below uses this translator to push each enum value.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXResourceTipType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXResourceTipType), L, translator, null, null, null, null, null);
            // 3 values plus __CastFrom gives 4.
            Utils.BeginClassRegister(typeof(BRIDAVEXResourceTipType), L, null, 4, 0, 0);

            // -4 points at the class table prepared by BeginClassRegister.
            Utils.RegisterObject(L, translator, -4, "NORMAL", BRIDAVEXResourceTipType.NORMAL);
            Utils.RegisterObject(L, translator, -4, "ADD", BRIDAVEXResourceTipType.ADD);
            Utils.RegisterObject(L, translator, -4, "REDUCE", BRIDAVEXResourceTipType.REDUCE);
			
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXResourceTipType), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number maps by value only, so an integer that matches no member is still
                // pushed.
                translator.PushBRIDAVEXResourceTipType(L, (BRIDAVEXResourceTipType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matching is exact and runs in order: "ADD" succeeds, while "Add" does not.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NORMAL"))
                {
                    translator.PushBRIDAVEXResourceTipType(L, BRIDAVEXResourceTipType.NORMAL);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ADD"))
                {
                    translator.PushBRIDAVEXResourceTipType(L, BRIDAVEXResourceTipType.ADD);
                }
				else if (LuaAPI.xlua_is_eq_str(L, 1, "REDUCE"))
                {
                    translator.PushBRIDAVEXResourceTipType(L, BRIDAVEXResourceTipType.REDUCE);
                }
                else
                {
					// luaL_error throws into Lua, so control never comes back to this return.
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXResourceTipType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXResourceTipType! Expect number or string, got + " + lua_type);
            }
            
            // Returning 1 tells Lua that one value was pushed.
            return 1;
        }
	}
}
