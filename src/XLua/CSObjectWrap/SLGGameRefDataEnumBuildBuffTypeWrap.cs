/*
 * Exposes the C# enum SLGGame.RefData.EnumBuildBuffType to Lua. __Register fills a class table
 * with the five named values and a __CastFrom converter, and gives instances no members of their
 * own. Lua code can read a value such as EnumBuildBuffType.Wall straight from that table, or it
 * can call __CastFrom with a number or a member name to get the enum back. Both methods fetch the
 * ObjectTranslator tied to the Lua state L from the pool and push values through it.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumBuildBuffTypeWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumBuildBuffTypeWrap()
        {
        }
        
        /// <summary>
        /// Object registration opens and closes first, with zero counts and null callbacks, so
        /// instances carry no methods or fields. Then the class table is opened, filled and closed.
        /// Every class field must be added between BeginClassRegister and EndClassRegister.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumBuildBuffType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumBuildBuffType), L, translator, null, null, null, null, null);
            // The 6 is the five values plus __CastFrom. Change it together with the RegisterObject
            // lines whenever a member is added or removed.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumBuildBuffType), L, null, 6, 0, 0);
            // Index -4 points at the class table that BeginClassRegister set up on the Lua stack,
            // so each value becomes a plain field of that table.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumBuildBuffType.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Resource", SLGGame.RefData.EnumBuildBuffType.Resource); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Soldiers", SLGGame.RefData.EnumBuildBuffType.Soldiers); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Warehouse", SLGGame.RefData.EnumBuildBuffType.Warehouse); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Wall", SLGGame.RefData.EnumBuildBuffType.Wall); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumBuildBuffType), L, translator);
        }
        
        /// <summary>
        /// Converts Lua argument 1 into an EnumBuildBuffType and pushes it. A number or a member
        /// name is accepted. Any other Lua type, such as nil, a boolean or a table, raises a Lua
        /// error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The integer is narrowed to sbyte before the enum cast, with no check that it
                // names a member. In an unchecked build only the low 8 bits survive: 257 arrives
                // as 1, and 200 arrives as -56.
                translator.PushSLGGameRefDataEnumBuildBuffType(L, (SLGGame.RefData.EnumBuildBuffType)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared one after another against the exact member spellings. The
                // first match is pushed.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumBuildBuffType(L, SLGGame.RefData.EnumBuildBuffType.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Resource"))
                {
                    translator.PushSLGGameRefDataEnumBuildBuffType(L, SLGGame.RefData.EnumBuildBuffType.Resource);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Soldiers"))
                {
                    translator.PushSLGGameRefDataEnumBuildBuffType(L, SLGGame.RefData.EnumBuildBuffType.Soldiers);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Warehouse"))
                {
                    translator.PushSLGGameRefDataEnumBuildBuffType(L, SLGGame.RefData.EnumBuildBuffType.Warehouse);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Wall"))
                {
                    translator.PushSLGGameRefDataEnumBuildBuffType(L, SLGGame.RefData.EnumBuildBuffType.Wall);
                }
                
                else
                {
                    // Reached when the string matches none of the five names. luaL_error raises a
                    // Lua error that carries this message.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumBuildBuffType!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumBuildBuffType! Expect number or string, got + " + lua_type);
            }
            
            
            // Each successful branch leaves exactly one value on the Lua stack, so the result
            // count is 1.
            return 1;
        }
        
        
    }
}
