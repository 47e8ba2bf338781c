/*
 * Registers the BRIDAVEXSceneType enum with an xLua state so Lua can read its three named values
 * and convert numbers or names into it. __Register builds an empty instance side, then a class
 * table holding the constants and __CastFrom. __CastFrom runs later from Lua and uses the
 * translator's PushBRIDAVEXSceneType to box each result.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes BRIDAVEXSceneType to Lua as NONE, UI_SCENE, TD_SCENE and __CastFrom.
    /// </summary>
    public class BRIDAVEXSceneTypeWrap
    {
	    private static LuaDLL.lua_CSFunction _castFromFunction;
        public BRIDAVEXSceneTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(BRIDAVEXSceneType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(BRIDAVEXSceneType), L, translator, null, null, null
					, null, null);

			// The field count 4 sizes the class table for the three constants plus __CastFrom. The
			// -4 index below is that class table, which sits beneath the three helper tables
			// BeginClassRegister pushes.
			Utils.BeginClassRegister(typeof(BRIDAVEXSceneType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "NONE", BRIDAVEXSceneType.NONE);
			Utils.RegisterObject(L, translator, -4, "UI_SCENE", BRIDAVEXSceneType.UI_SCENE);
			Utils.RegisterObject(L, translator, -4, "TD_SCENE", BRIDAVEXSceneType.TD_SCENE);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(BRIDAVEXSceneType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		private static int __CastFrom(IntPtr L)
		{
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    // Only argument 1 is read. A call with no argument shows up as LUA_TNONE and falls
		    // through to the type error below.
		    LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
		    if (lua_type == LuaTypes.LUA_TNUMBER)
		    {
		        translator.PushBRIDAVEXSceneType(L, (BRIDAVEXSceneType)LuaDLL.Lua.xlua_tointeger(L, 1));
		    }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXSceneType(L, BRIDAVEXSceneType.NONE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "UI_SCENE"))
                {
                    translator.PushBRIDAVEXSceneType(L, BRIDAVEXSceneType.UI_SCENE);
                }
				else if (LuaDLL.Lua.xlua_is_eq_str(L, 1, "TD_SCENE"))
                {
                    translator.PushBRIDAVEXSceneType(L, BRIDAVEXSceneType.TD_SCENE);
                }
                else
                {
                    // Names are matched exactly, so "ui_scene" ends here with an error instead of
                    // a value.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for BRIDAVEXSceneType!");
                }
            }
		    else
		    {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for BRIDAVEXSceneType! Expect number or string, got + " + lua_type);
            }
		    
            return 1;
		}
		
		
    }
}
