/*
 * Sets up the Lua view of BRIDAVEXBattleClickType: no instance members, a class table holding its
 * two values, and __CastFrom. __CastFrom maps a number or the text LIFT or PRESS to the enum and
 * pushes it as its single result, using the translator found for the calling state.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXBattleClickType available to Lua as the named values LIFT and PRESS, plus a
    /// __CastFrom converter.
    /// </summary>
    public class BRIDAVEXBattleClickTypeWrap
    {
        public BRIDAVEXBattleClickTypeWrap()
        {

        }

        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            Utils.BeginObjectRegister(typeof(BRIDAVEXBattleClickType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXBattleClickType), L, translator, null, null, null, null, null);

            // The 3 is the number of class entries registered before EndClassRegister: LIFT, PRESS
            // and __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXBattleClickType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LIFT", BRIDAVEXBattleClickType.LIFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PRESS", BRIDAVEXBattleClickType.PRESS);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXBattleClickType), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast as it is, with no check that it equals LIFT or PRESS.
                translator.PushBRIDAVEXBattleClickType(L, (BRIDAVEXBattleClickType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Only the exact strings LIFT and PRESS match. Anything else, including an empty
                // string or a lowercase spelling, ends in the invalid-string error.
                if(_flag == "LIFT") 
					translator.PushBRIDAVEXBattleClickType(L, BRIDAVEXBattleClickType.LIFT);
				else if(_flag == "PRESS") 
					translator.PushBRIDAVEXBattleClickType(L, BRIDAVEXBattleClickType.PRESS);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBattleClickType!");
            }
            else
            {
                // Reached for every Lua type other than number and string. The error text includes
                // the LuaTypes value that was received.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBattleClickType! Expect number or string, got + " + lua_type);
            }

            // Returns one result: the enum just pushed.
            return 1;
        }
    }
}
