/*
 * Binds the enum SLGGame.RefData.EnumDungeonsType into Lua. __Register exposes None, Normal and
 * Elite plus a __CastFrom converter on the class table and leaves enum instances without members.
 * __CastFrom maps a Lua number or an exact member name to the enum value, and it raises a Lua
 * error for an unknown name or an unsupported Lua type.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SLGGameRefDataEnumDungeonsTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The zero counts mean enum instances carry no methods or accessors in Lua.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumDungeonsType), L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumDungeonsType), L, translator, null, null, null, null, null);

		  // No creator is passed, so Lua cannot construct the type. The count 4 is the three
		  // values plus __CastFrom.
		  Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumDungeonsType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumDungeonsType.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Normal", SLGGame.RefData.EnumDungeonsType.Normal);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Elite", SLGGame.RefData.EnumDungeonsType.Elite);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
            
			
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumDungeonsType), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// The attribute is needed so native code can call this static method under AOT
		/// compilation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is truncated to sbyte before the cast. Lua 2 maps to the member with
                // underlying value 2, and an out-of-range value such as 300 wraps to 44.
                translator.PushSLGGameRefDataEnumDungeonsType(L, (SLGGame.RefData.EnumDungeonsType)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the three registered names are accepted, and any other string raises a Lua
                // error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumDungeonsType(L, SLGGame.RefData.EnumDungeonsType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushSLGGameRefDataEnumDungeonsType(L, SLGGame.RefData.EnumDungeonsType.Normal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Elite"))
                {
                    translator.PushSLGGameRefDataEnumDungeonsType(L, SLGGame.RefData.EnumDungeonsType.Elite);
                }
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumDungeonsType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumDungeonsType! Expect number or string, got + " + lua_type);
            // Returns the count of values pushed, which is always one on this path.
            return 1;
        }
    }
}
