/*
 * Registers the enum SLGGame.RefData.EnumSignType with Lua. The class table holds None, Unique and
 * Loop plus __CastFrom, and instances get no members. __CastFrom turns a Lua number or one of
 * those names into the enum value and pushes it, raising a Lua error for any other string or
 * argument type.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SLGGameRefDataEnumSignTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Empty instance registration: no methods, getters or setters are exposed on enum
			// values.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSignType), L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSignType), L, translator, null, null, null, null, null);

		  // There is no creator for Lua. The field count 4 equals the three values plus
		  // __CastFrom.
		  Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSignType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumSignType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Unique", SLGGame.RefData.EnumSignType.Unique);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Loop", SLGGame.RefData.EnumSignType.Loop);
            // Lua code reaches the converter through the class table, for example as a __CastFrom
            // entry on it.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
            
			
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSignType), L, translator);
        }
		
		
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is narrowed to sbyte first. Lua 1 gives the member with underlying
                // value 1, and 256 wraps to 0.
                translator.PushSLGGameRefDataEnumSignType(L, (SLGGame.RefData.EnumSignType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each name is tried in order, and an unmatched string ends in a Lua error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSignType(L, SLGGame.RefData.EnumSignType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Unique"))
                {
                    translator.PushSLGGameRefDataEnumSignType(L, SLGGame.RefData.EnumSignType.Unique);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Loop"))
                {
                    translator.PushSLGGameRefDataEnumSignType(L, SLGGame.RefData.EnumSignType.Loop);
                }
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumSignType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSignType! Expect number or string, got + " + lua_type);
            // Exactly one value, the pushed enum, is returned to Lua.
            return 1;
        }
    }
}
