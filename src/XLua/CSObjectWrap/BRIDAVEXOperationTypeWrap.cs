/*
 * Makes the four BRIDAVEXOperationType values NONE, BUILDING, HEROBUILDING and NORMAL readable
 * from a Lua class table. __Register first closes an empty object registration and then fills the
 * class table. __CastFrom converts a number or one of the four names given as argument 1, pushes
 * the enum, and returns it as its single result.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes BRIDAVEXOperationType available to Lua as named values, plus a __CastFrom converter that
    /// takes a number or a name.
    /// </summary>
    public class BRIDAVEXOperationTypeWrap
    {
        public BRIDAVEXOperationTypeWrap()
        {

        }

        /// <summary>
        /// Object registration has to come before class registration, and every class entry must be
        /// added before EndClassRegister.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);

            Utils.BeginObjectRegister(typeof(BRIDAVEXOperationType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXOperationType), L, translator, null, null, null, null, null);

            // The 5 counts four values plus __CastFrom; adding a value to the enum means adding an
            // entry here and a case in __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXOperationType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXOperationType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BUILDING", BRIDAVEXOperationType.BUILDING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HEROBUILDING", BRIDAVEXOperationType.HEROBUILDING);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NORMAL", BRIDAVEXOperationType.NORMAL);

            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof (BRIDAVEXOperationType), L, translator);
        }

        [MonoPInvokeCallback(typeof (LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast with no check, so any integer yields an enum value, named or
                // not.
                translator.PushBRIDAVEXOperationType(L, (BRIDAVEXOperationType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                string _flag = LuaAPI.lua_tostring(L, 1);
                // Matching is exact: "HEROBUILDING" matches only that name and not BUILDING,
                // because each comparison is on the whole string.
                if(_flag == "NONE") 
					translator.PushBRIDAVEXOperationType(L, BRIDAVEXOperationType.NONE);
				else if(_flag == "BUILDING") 
					translator.PushBRIDAVEXOperationType(L, BRIDAVEXOperationType.BUILDING);
				else if(_flag == "HEROBUILDING") 
					translator.PushBRIDAVEXOperationType(L, BRIDAVEXOperationType.HEROBUILDING);
				else if(_flag == "NORMAL") 
					translator.PushBRIDAVEXOperationType(L, BRIDAVEXOperationType.NORMAL);
				else
					return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXOperationType!");
            }
            else
            {
                // Types other than number and string raise a Lua error naming the type received.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXOperationType! Expect number or string, got + " + lua_type);
            }

            // One result is left on the stack: the pushed enum.
            return 1;
        }
    }
}
