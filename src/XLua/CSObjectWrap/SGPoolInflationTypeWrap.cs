/*
 * Exposes SG.PoolInflationType to Lua through xLua. __Register fills the type's class table with
 * its two members as named constants and adds __CastFrom, which turns a Lua integer or member name
 * into the enum value and pushes it. Both methods fetch the ObjectTranslator bound to the Lua
 * state they get, so __Register must run on a state before scripts use the class.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SGPoolInflationTypeWrap
    {
		
        public SGPoolInflationTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SG.PoolInflationType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SG.PoolInflationType), L, translator, null, null, null, null, null);
			
            // The 3 counts the class-table entries added before EndClassRegister: two constants
            // plus __CastFrom.
            Utils.BeginClassRegister(typeof(SG.PoolInflationType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "INCREMENT"	, SG.PoolInflationType.INCREMENT);
            Utils.RegisterObject(L, translator, -4, "DOUBLE"	, SG.PoolInflationType.DOUBLE);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SG.PoolInflationType), L, translator);
            
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast with no range check, so 5 becomes (SG.PoolInflationType)5
                // even if no member has that value.
                translator.PushSGPoolInflationType(L, (SG.PoolInflationType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "INCREMENT"))
                {
                    translator.PushSGPoolInflationType(L, SG.PoolInflationType.INCREMENT);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "DOUBLE"))
                {
                    translator.PushSGPoolInflationType(L, SG.PoolInflationType.DOUBLE);
                }
				else
				{
					// luaL_error raises a Lua error and does not return; the return only satisfies
					// the compiler.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SG.PoolInflationType!");
				}
            }
			else
			{
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SG.PoolInflationType! Expect number or string, got + " + lua_type);
			}
            // One result, the pushed enum, goes back to Lua.
            return 1;
        }
	}
}
