/*
 * Makes the GooglePlayGames.BasicApi.DataSource enum usable from Lua scripts through xLua.
 * __Register builds the class table holding the enum's values and a __CastFrom converter.
 * __CastFrom turns a Lua number or member-name string into a DataSource and pushes it through the
 * translator bound to the same Lua state.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using XLua;
using System;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiDataSourceWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(GooglePlayGames.BasicApi.DataSource);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 3 is the number of entries the class table receives below: the two enum values
		    // plus __CastFrom.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReadCacheOrNetwork", GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ReadNetworkOnly", GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly);
            
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Reads the value to convert from stack index 1 and leaves exactly one DataSource on the
        /// stack when it succeeds. The attribute lets this static method be handed to native Lua
        /// code as a callback in AOT builds.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast straight to the enum without a membership check, so a number
                // that names no member still comes back as a DataSource carrying that number.
                translator.PushGooglePlayGamesBasicApiDataSource(L, (GooglePlayGames.BasicApi.DataSource)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "ReadCacheOrNetwork"))
                {
                    translator.PushGooglePlayGamesBasicApiDataSource(L, GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ReadNetworkOnly"))
                {
                    translator.PushGooglePlayGamesBasicApiDataSource(L, GooglePlayGames.BasicApi.DataSource.ReadNetworkOnly);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.DataSource!");
                }
            }
            else
            {
                // luaL_error raises a Lua error in the calling script, so nothing is pushed on
                // this path.
                return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.DataSource! Expect number or string, got + " + lua_type);
            }
            
            
            return 1;
        }
        
		
		
		
		
    }
}
