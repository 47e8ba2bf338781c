/*
 * Binds the C# enum SLGGame.RefData.EnumMasterSkillType into Lua. __Register puts its three named
 * values and a __CastFrom function into a class table, and registers no instance members.
 * __CastFrom accepts a number or a member name and pushes the matching enum. Both methods push
 * values through the ObjectTranslator that the pool holds for the Lua state L.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumMasterSkillTypeWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumMasterSkillTypeWrap()
        {
        }
        
        /// <summary>
        /// Opens and closes an empty object registration, then fills the class table between
        /// BeginClassRegister and EndClassRegister. Fields added after EndClassRegister would miss
        /// that table.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumMasterSkillType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumMasterSkillType), L, translator, null, null, null, null, null);
            // The 4 is None, Talent and Military plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumMasterSkillType), L, null, 4, 0, 0);
            // -4 is the stack position of the class table being filled, so each value is stored
            // there as a read-only field.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumMasterSkillType.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Talent", SLGGame.RefData.EnumMasterSkillType.Talent); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Military", SLGGame.RefData.EnumMasterSkillType.Military); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumMasterSkillType), L, translator);
        }
        
        /// <summary>
        /// Converts Lua argument 1 to EnumMasterSkillType. Numbers are cast and strings are matched
        /// by name. Any other Lua type raises an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The value is narrowed to sbyte and then cast without a range check. For example,
                // 258 arrives as 2 in an unchecked build.
                translator.PushSLGGameRefDataEnumMasterSkillType(L, (SLGGame.RefData.EnumMasterSkillType)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The three names are checked in order, and a string must equal one of them
                // exactly.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumMasterSkillType(L, SLGGame.RefData.EnumMasterSkillType.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Talent"))
                {
                    translator.PushSLGGameRefDataEnumMasterSkillType(L, SLGGame.RefData.EnumMasterSkillType.Talent);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Military"))
                {
                    translator.PushSLGGameRefDataEnumMasterSkillType(L, SLGGame.RefData.EnumMasterSkillType.Military);
                }
                
                else
                {
                    // An unknown name stops the call with a Lua error.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumMasterSkillType!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumMasterSkillType! Expect number or string, got + " + lua_type);
            }
            
            
            // One enum value was pushed, so the function reports one result to Lua.
            return 1;
        }
        
        
    }
}
