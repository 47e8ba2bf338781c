/*
 * Binds SLGGame.WallItemType into xLua: __Register stores its three members on the type's Lua
 * class table as named constants beside a __CastFrom converter, which turns a Lua integer or
 * member name into the enum and pushes it. Both methods find the translator for the given Lua
 * state, so registration must precede use.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    public class SLGGameWallItemTypeWrap
    {
		
        public SLGGameWallItemTypeWrap()
		{
		}
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.WallItemType), L, translator, 0, 0, 0, 0, -1);
			
            Utils.EndObjectRegister(typeof(SLGGame.WallItemType), L, translator, null, null, null, null, null);
			
            // 4 counts the three constants plus __CastFrom added before EndClassRegister.
            Utils.BeginClassRegister(typeof(SLGGame.WallItemType), L, null, 4, 0, 0);
            // -4 reaches the class table BeginClassRegister left on the stack.
            Utils.RegisterObject(L, translator, -4, "HelpDefense"	, SLGGame.WallItemType.HelpDefense);
            Utils.RegisterObject(L, translator, -4, "MyselfDefense"	, SLGGame.WallItemType.MyselfDefense);
            Utils.RegisterObject(L, translator, -4, "WallDurable"	, SLGGame.WallItemType.WallDurable);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.WallItemType), L, translator);
            
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast with no range check, so values outside the members are still
                // accepted.
                translator.PushSLGGameWallItemType(L, (SLGGame.WallItemType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared in order; the first match is pushed.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "HelpDefense"))
                {
                    translator.PushSLGGameWallItemType(L, SLGGame.WallItemType.HelpDefense);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "MyselfDefense"))
                {
                    translator.PushSLGGameWallItemType(L, SLGGame.WallItemType.MyselfDefense);
                }
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "WallDurable"))
                {
                    translator.PushSLGGameWallItemType(L, SLGGame.WallItemType.WallDurable);
                }
				else
				{
					// Any other string raises a Lua error; luaL_error does not return.
					return LuaDLL.Lua.luaL_error(L, "invalid string for SLGGame.WallItemType!");
				}
            }
			else
			{
				// Non-number, non-string arguments, nil included, fail here.
				return LuaDLL.Lua.luaL_error(L, "invalid lua type for SLGGame.WallItemType! Expect number or string, got + " + lua_type);
			}
            // One pushed result is returned.
            return 1;
        }
	}
}
