/*
 * Binds the C# enum SLGGame.RefData.EnumUnitType into Lua. __Register stores NONE, ACTOR, BUILDING
 * and MAIN_CITY, plus a __CastFrom function, in a class table, and registers no instance members.
 * __CastFrom converts a Lua number or a member name into the enum and pushes it. Both methods use
 * the ObjectTranslator that the pool returns for the Lua state L.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumUnitTypeWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumUnitTypeWrap()
        {
        }
        
        /// <summary>
        /// An empty object registration is done first. Then the class table is opened, filled and
        /// closed, and all class fields must be added before EndClassRegister.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumUnitType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumUnitType), L, translator, null, null, null, null, null);
            // 5 counts the four values plus __CastFrom. Adjust it together with the RegisterObject
            // lines.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumUnitType), L, null, 5, 0, 0);
            // -4 is the class table's slot on the stack, so each value is stored as a read-only
            // class field.
            Utils.RegisterObject(L, translator, -4, "NONE", SLGGame.RefData.EnumUnitType.NONE); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "ACTOR", SLGGame.RefData.EnumUnitType.ACTOR); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "BUILDING", SLGGame.RefData.EnumUnitType.BUILDING); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "MAIN_CITY", SLGGame.RefData.EnumUnitType.MAIN_CITY); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumUnitType), L, translator);
        }
        
        /// <summary>
        /// Converts Lua argument 1 into EnumUnitType and pushes it. Types other than number and
        /// string raise a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The number is narrowed to sbyte with no check against the four members. In an
                // unchecked build 257 arrives as 1 and 200 as -56.
                translator.PushSLGGameRefDataEnumUnitType(L, (SLGGame.RefData.EnumUnitType)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared with the upper-case member names in order, and the first
                // exact match is pushed.
                if(Lua.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushSLGGameRefDataEnumUnitType(L, SLGGame.RefData.EnumUnitType.NONE);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "ACTOR"))
                {
                    translator.PushSLGGameRefDataEnumUnitType(L, SLGGame.RefData.EnumUnitType.ACTOR);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "BUILDING"))
                {
                    translator.PushSLGGameRefDataEnumUnitType(L, SLGGame.RefData.EnumUnitType.BUILDING);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "MAIN_CITY"))
                {
                    translator.PushSLGGameRefDataEnumUnitType(L, SLGGame.RefData.EnumUnitType.MAIN_CITY);
                }
                
                else
                {
                    // No member name matched, so the call ends in a Lua error.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumUnitType!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumUnitType! Expect number or string, got + " + lua_type);
            }
            
            
            // One enum value was pushed on success, so the result count is 1.
            return 1;
        }
        
        
    }
}
