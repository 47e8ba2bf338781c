/*
 * Makes SLGGame.RefData.EnumEquipSlot usable from Lua. __Register leaves enum instances without
 * members and builds a class table with Head, Body, Leg, Weapon, None and a __CastFrom converter.
 * __CastFrom turns a number or one of those five names into the enum, pushes it, and returns one
 * result. Any other input raises a Lua error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
	public class SLGGameRefDataEnumEquipSlotWrap
	{
	    
		/// <summary>
		/// The translator for L is fetched once and passed to every registration call. The
		/// object-side Begin/End pair precedes the class-side pair, and EndClassRegister finishes
		/// the class table.
		/// </summary>
		public static void __Register(IntPtr L)
		{
		    
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumEquipSlot), L, translator, 0, 0, 0, 0);
			Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumEquipSlot), L, translator, null, null, null, null, null);
			// The 6 matches the five slot values plus __CastFrom registered below.
			Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumEquipSlot), L, null, 6, 0, 0);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Head", SLGGame.RefData.EnumEquipSlot.Head);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Body", SLGGame.RefData.EnumEquipSlot.Body);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Leg", SLGGame.RefData.EnumEquipSlot.Leg);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "Weapon", SLGGame.RefData.EnumEquipSlot.Weapon);
			Utils.RegisterObject (L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumEquipSlot.None);
			
			// Gives Lua a way to rebuild an EnumEquipSlot from a stored number or a name.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(SLGGame.RefData.EnumEquipSlot), L, translator);
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumEquipSlot(L, (SLGGame.RefData.EnumEquipSlot)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The five names differ, so at most one test succeeds, whatever the order of the
                // tests.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Head"))
                {
                    translator.PushSLGGameRefDataEnumEquipSlot(L, SLGGame.RefData.EnumEquipSlot.Head);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Body"))
                {
                    translator.PushSLGGameRefDataEnumEquipSlot(L, SLGGame.RefData.EnumEquipSlot.Body);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Leg"))
                {
                    translator.PushSLGGameRefDataEnumEquipSlot(L, SLGGame.RefData.EnumEquipSlot.Leg);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Weapon"))
                {
                    translator.PushSLGGameRefDataEnumEquipSlot(L, SLGGame.RefData.EnumEquipSlot.Weapon);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumEquipSlot(L, SLGGame.RefData.EnumEquipSlot.None);
                }
                else
                {
                    // A string that names no slot ends here and raises a Lua error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumEquipSlot!");
                }
            }
            else
            {
                // Any argument type other than number or string raises a Lua error with the type
                // in the message.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumEquipSlot! Expect number or string, got + " + lua_type);
            }
			
            
            // Exactly one value, the pushed EnumEquipSlot, is returned to Lua.
            return 1;
        }
		
		
	}
}
