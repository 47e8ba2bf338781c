/*
 * Exposes the four BRIDAVEXMapRemark values NONE, SCALE, ATTACK and DEFENSE as fields of a Lua
 * class table, next to a __CastFrom function. __CastFrom turns its first argument, a number or one
 * of those names, into the enum and pushes it through the translator found for the calling state.
 * Input of any other kind raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXMapRemark available to Lua by name, and convertible from a number or a name
    /// through __CastFrom.
    /// </summary>
    public class BRIDAVEXMapRemarkWrap
    {
        public BRIDAVEXMapRemarkWrap()
        {

        }

        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            // No instance members are registered for the enum, so every count is zero and every
            // table argument on the next line is null.
            Utils.BeginObjectRegister(typeof(BRIDAVEXMapRemark), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXMapRemark), L, translator, null, null, null, null, null);

            // The 5 counts the four values plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXMapRemark), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXMapRemark.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCALE", BRIDAVEXMapRemark.SCALE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ATTACK", BRIDAVEXMapRemark.ATTACK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEFENSE", BRIDAVEXMapRemark.DEFENSE);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXMapRemark), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without validation, so a number outside the four named
                // values still produces an enum.
                translator.PushBRIDAVEXMapRemark(L, (BRIDAVEXMapRemark)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Only the four exact, case-sensitive names match; for example "ATTACK" yields
                // ATTACK, while "Attack" raises the invalid-string error.
                if(_flag == "NONE") 
					translator.PushBRIDAVEXMapRemark(L, BRIDAVEXMapRemark.NONE);
				else if(_flag == "SCALE") 
					translator.PushBRIDAVEXMapRemark(L, BRIDAVEXMapRemark.SCALE);
				else if(_flag == "ATTACK") 
					translator.PushBRIDAVEXMapRemark(L, BRIDAVEXMapRemark.ATTACK);
				else if(_flag == "DEFENSE") 
					translator.PushBRIDAVEXMapRemark(L, BRIDAVEXMapRemark.DEFENSE);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXMapRemark!");
            }
            else
            {
                // Any Lua type other than number or string raises an error that reports the type.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXMapRemark! Expect number or string, got + " + lua_type);
            }

            // Signals one return value, the pushed enum.
            return 1;
        }
    }
}
