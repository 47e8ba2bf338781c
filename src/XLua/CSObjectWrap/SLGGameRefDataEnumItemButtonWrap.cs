/*
 * Makes the C# enum SLGGame.RefData.EnumItemButton visible to Lua. __Register builds a class table
 * that holds the five named values and a __CastFrom function, and registers no instance members.
 * __CastFrom turns a Lua number or name string into the enum and pushes it back to Lua. Both
 * methods look up the ObjectTranslator for the Lua state L and use it to push enum values.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumItemButtonWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumItemButtonWrap()
        {
        }
        
        /// <summary>
        /// Runs the empty object registration before the class registration. The RegisterObject and
        /// RegisterFunc calls only work while the class table opened by BeginClassRegister is still
        /// on the stack, before EndClassRegister closes it.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumItemButton), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumItemButton), L, translator, null, null, null, null, null);
            // 6 counts the five enum values plus __CastFrom. Keep it equal to the number of
            // entries added below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumItemButton), L, null, 6, 0, 0);
            // -4 addresses the class table on the stack, so None, Use, Acquire, Compound and Sell
            // become static fields that Lua can read.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumItemButton.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Use", SLGGame.RefData.EnumItemButton.Use); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Acquire", SLGGame.RefData.EnumItemButton.Acquire); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Compound", SLGGame.RefData.EnumItemButton.Compound); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Sell", SLGGame.RefData.EnumItemButton.Sell); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumItemButton), L, translator);
        }
        
        /// <summary>
        /// Lua-callable converter for EnumItemButton. It reads stack slot 1 and leaves one enum on
        /// the stack. Nil, booleans, tables and other types end in a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The number goes through sbyte, and nothing checks it against the named members.
                // In an unchecked build 258 becomes 2 and 255 becomes -1, and either value is
                // still pushed.
                translator.PushSLGGameRefDataEnumItemButton(L, (SLGGame.RefData.EnumItemButton)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each name is tried in order, and the first exact match decides the pushed value.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumItemButton(L, SLGGame.RefData.EnumItemButton.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Use"))
                {
                    translator.PushSLGGameRefDataEnumItemButton(L, SLGGame.RefData.EnumItemButton.Use);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Acquire"))
                {
                    translator.PushSLGGameRefDataEnumItemButton(L, SLGGame.RefData.EnumItemButton.Acquire);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Compound"))
                {
                    translator.PushSLGGameRefDataEnumItemButton(L, SLGGame.RefData.EnumItemButton.Compound);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Sell"))
                {
                    translator.PushSLGGameRefDataEnumItemButton(L, SLGGame.RefData.EnumItemButton.Sell);
                }
                
                else
                {
                    // None of the five names matched, so a Lua error is raised with this message.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumItemButton!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumItemButton! Expect number or string, got + " + lua_type);
            }
            
            
            // Each successful path pushed exactly one value, so 1 is returned as the Lua result
            // count.
            return 1;
        }
        
        
    }
}
