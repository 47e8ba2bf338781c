/*
 * Registers the three BRIDAVEXActorLocation values NONE, DEVELOP and HERO as fields of a Lua class
 * table. It also adds __CastFrom, which converts its first argument, a number or one of those
 * names, into the enum and pushes it through the translator of the calling state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXActorLocation available to Lua by name, and convertible from a number or a name.
    /// </summary>
    public class BRIDAVEXActorLocationWrap
    {
        public BRIDAVEXActorLocationWrap()
        {

        }

        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            // No instance members are registered for this enum, hence the zero counts and the
            // nulls passed to EndObjectRegister.
            Utils.BeginObjectRegister(typeof(BRIDAVEXActorLocation), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXActorLocation), L, translator, null, null, null, null, null);

            // The 4 counts the class entries below: three values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXActorLocation), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXActorLocation.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEVELOP", BRIDAVEXActorLocation.DEVELOP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HERO", BRIDAVEXActorLocation.HERO);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXActorLocation), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a check, so a number that matches none of the three
                // names still yields an enum value.
                translator.PushBRIDAVEXActorLocation(L, (BRIDAVEXActorLocation)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Names must match exactly, including case; "hero" raises the invalid-string
                // error.
                if(_flag == "NONE") 
					translator.PushBRIDAVEXActorLocation(L, BRIDAVEXActorLocation.NONE);
				else if(_flag == "DEVELOP") 
					translator.PushBRIDAVEXActorLocation(L, BRIDAVEXActorLocation.DEVELOP);
				else if(_flag == "HERO") 
					translator.PushBRIDAVEXActorLocation(L, BRIDAVEXActorLocation.HERO);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXActorLocation!");
            }
            else
            {
                // Any other Lua type, such as nil or a table, raises an error that names the type
                // received.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXActorLocation! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
