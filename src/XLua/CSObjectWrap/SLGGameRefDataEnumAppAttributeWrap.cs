/*
 * Exposes the enum SLGGame.RefData.EnumAppAttribute to Lua. __Register fills a class table on
 * state L with the five named values and a __CastFrom function, and gives enum instances no
 * members. From Lua, __CastFrom turns a number or a member name into the enum value and raises a
 * Lua error for any other input. Both methods fetch the ObjectTranslator bound to L, and
 * __CastFrom can only be reached through the table that __Register builds.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class SLGGameRefDataEnumAppAttributeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts here and null handlers in the matching end call leave enum instances
			// with no methods, getters or setters on the Lua side.
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumAppAttribute), L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumAppAttribute), L, translator, null, null, null, null, null);

		  // The null creator gives Lua no constructor. The field count 6 equals the five values
		  // plus __CastFrom registered below, so adding a member means raising it.
		  Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumAppAttribute), L, null, 6, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumAppAttribute.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Attack", SLGGame.RefData.EnumAppAttribute.Attack);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Weight", SLGGame.RefData.EnumAppAttribute.Weight);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Attribute", SLGGame.RefData.EnumAppAttribute.Attribute);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AttackSpeed", SLGGame.RefData.EnumAppAttribute.AttackSpeed);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
            
			
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumAppAttribute), L, translator);
        }
		
		
		
		
		
		/// <summary>
		/// The attribute lets this static method be passed to native Lua as a callback under AOT
		/// compilation. The value to convert is argument 1 on the Lua stack.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is read as an integer and narrowed to sbyte before the enum cast. Lua
                // 3 gives the member whose underlying value is 3, while 200 wraps to -56. A number
                // that names no member still yields an enum value.
                translator.PushSLGGameRefDataEnumAppAttribute(L, (SLGGame.RefData.EnumAppAttribute)(sbyte)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The string is compared against each name in turn, and one that matches none ends
                // in a Lua error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumAppAttribute(L, SLGGame.RefData.EnumAppAttribute.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Attack"))
                {
                    translator.PushSLGGameRefDataEnumAppAttribute(L, SLGGame.RefData.EnumAppAttribute.Attack);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Weight"))
                {
                    translator.PushSLGGameRefDataEnumAppAttribute(L, SLGGame.RefData.EnumAppAttribute.Weight);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Attribute"))
                {
                    translator.PushSLGGameRefDataEnumAppAttribute(L, SLGGame.RefData.EnumAppAttribute.Attribute);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AttackSpeed"))
                {
                    translator.PushSLGGameRefDataEnumAppAttribute(L, SLGGame.RefData.EnumAppAttribute.AttackSpeed);
                }
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumAppAttribute!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumAppAttribute! Expect number or string, got + " + lua_type);
            // The pushed enum value is left as the single result on the Lua stack.
            return 1;
        }
    }
}
