/*
 * Publishes the C# enum EnumBulletType to Lua through xLua. __Register exposes no instance members
 * and adds the four named members and a __CastFrom function to the class table. __CastFrom accepts
 * a number, which it casts, or a string equal to one of the member names, and raises a Lua error
 * for anything else. Both fetch the ObjectTranslator tied to the calling Lua state from the pool.
 */
using System;
using XLua;
using SLGGame.RefData;
using SLGGame;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;




namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumBulletTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Nothing is exposed on instances, so all four counts are zero and the handlers passed
            // next are null.
            Utils.BeginObjectRegister(typeof(EnumBulletType), L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(typeof(EnumBulletType), L, translator, null, null,
			    null, null, null);

            // The 5 equals the class fields registered below: NONE, LINE, PARABOLA, DIRECTION and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(EnumBulletType), L, null, 5, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", EnumBulletType.NONE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LINE", EnumBulletType.LINE);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PARABOLA", EnumBulletType.PARABOLA);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION", EnumBulletType.DIRECTION);
			
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(EnumBulletType), L, translator);
        }

        /// <summary>
        /// Marked as a lua_CSFunction callback so it stays callable from native Lua code in
        /// ahead-of-time compiled builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast directly; a value such as 12 is pushed as (EnumBulletType)12
                // whether or not a member has it.
                translator.PushSLGGameRefDataEnumBulletType(L, (EnumBulletType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each literal is compared in turn, so "PARABOLA" reaches the third branch and
                // pushes EnumBulletType.PARABOLA.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumBulletType(L, EnumBulletType.NONE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LINE"))
                {
                    translator.PushSLGGameRefDataEnumBulletType(L, EnumBulletType.LINE);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PARABOLA"))
                {
                    translator.PushSLGGameRefDataEnumBulletType(L, EnumBulletType.PARABOLA);
                }
                
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION"))
                {
                    translator.PushSLGGameRefDataEnumBulletType(L, EnumBulletType.DIRECTION);
                }
                
                else
                {
                    // A string that matches none of the four names ends here with a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumBulletType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBulletType! Expect number or string, got + " + lua_type);
            }

            // One result, the enum value, is handed back to Lua.
            return 1;
        }
    }
}
