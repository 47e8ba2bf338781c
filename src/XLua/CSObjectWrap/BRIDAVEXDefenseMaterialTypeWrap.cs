/*
 * Gives Lua access to the five BRIDAVEXDefenseMaterialType values: NONE, WOOD, METAL, BODY and
 * STONE. __Register builds an empty object registration and then a class table with one field per
 * value plus __CastFrom. __CastFrom accepts a number or one of those five names as its first
 * argument and pushes the matching enum. Any other input raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXDefenseMaterialType available to Lua by name, and convertible from a number or a
    /// name through __CastFrom.
    /// </summary>
    public class BRIDAVEXDefenseMaterialTypeWrap
    {
        public BRIDAVEXDefenseMaterialTypeWrap()
        {

        }

        /// <summary>
        /// Runs the two registration phases in a fixed order. The class entries must sit between
        /// BeginClassRegister and EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            // Zero counts and the nulls on the next line mean Lua gets no instance methods,
            // getters or setters for this type.
            Utils.BeginObjectRegister(typeof(BRIDAVEXDefenseMaterialType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXDefenseMaterialType), L, translator, null, null, null, null, null);

            // The 6 counts five material values plus __CastFrom; keep it in step with the entries
            // below.
            Utils.BeginClassRegister(typeof(BRIDAVEXDefenseMaterialType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXDefenseMaterialType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WOOD", BRIDAVEXDefenseMaterialType.WOOD);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "METAL", BRIDAVEXDefenseMaterialType.METAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BODY", BRIDAVEXDefenseMaterialType.BODY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "STONE", BRIDAVEXDefenseMaterialType.STONE);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXDefenseMaterialType), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is converted by a plain cast, so __CastFrom(42) succeeds even if 42 is
                // none of the five named values.
                translator.PushBRIDAVEXDefenseMaterialType(L, (BRIDAVEXDefenseMaterialType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Each case compares the whole string exactly, so "Wood" or "wood " does not match
                // and reaches the invalid-string error.
                if(_flag == "NONE") 
					translator.PushBRIDAVEXDefenseMaterialType(L, BRIDAVEXDefenseMaterialType.NONE);
				else if(_flag == "WOOD") 
					translator.PushBRIDAVEXDefenseMaterialType(L, BRIDAVEXDefenseMaterialType.WOOD);
				else if(_flag == "METAL") 
					translator.PushBRIDAVEXDefenseMaterialType(L, BRIDAVEXDefenseMaterialType.METAL);
				else if(_flag == "BODY") 
					translator.PushBRIDAVEXDefenseMaterialType(L, BRIDAVEXDefenseMaterialType.BODY);
				else if(_flag == "STONE") 
					translator.PushBRIDAVEXDefenseMaterialType(L, BRIDAVEXDefenseMaterialType.STONE);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXDefenseMaterialType!");
            }
            else
            {
                // Nil, booleans, tables and functions all end up here, with an error that names
                // the type received.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXDefenseMaterialType! Expect number or string, got + " + lua_type);
            }

            // Exactly one value, the pushed enum, is returned to Lua.
            return 1;
        }
    }
}
