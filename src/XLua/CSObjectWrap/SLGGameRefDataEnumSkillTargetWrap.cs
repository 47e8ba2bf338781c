/*
 * Exposes the C# enum SLGGame.RefData.EnumSkillTarget to Lua. __Register adds eight named values
 * and a __CastFrom function to a class table, and registers no instance members. __CastFrom lets
 * Lua turn a number or a member name into the enum; a number is cast as is, and a name is matched
 * against the eight names in a fixed order. Both methods fetch the ObjectTranslator for the Lua
 * state L from the pool and push enum values through it.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumSkillTargetWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumSkillTargetWrap()
        {
        }
        
        /// <summary>
        /// The empty object registration runs before the class registration. The values and
        /// __CastFrom must go into the class table while it is open, between BeginClassRegister and
        /// EndClassRegister.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillTarget), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillTarget), L, translator, null, null, null, null, null);
            // 9 is the eight values, from None through Wall, plus __CastFrom. When a member is
            // added, raise this number along with the new RegisterObject line.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillTarget), L, null, 9, 0, 0);
            // -4 refers to the class table on the Lua stack, so every value below becomes a
            // read-only class field.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumSkillTarget.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Dwarf", SLGGame.RefData.EnumSkillTarget.Dwarf); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Raider", SLGGame.RefData.EnumSkillTarget.Raider); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Wing", SLGGame.RefData.EnumSkillTarget.Wing); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Archer", SLGGame.RefData.EnumSkillTarget.Archer); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Witch", SLGGame.RefData.EnumSkillTarget.Witch); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Hero", SLGGame.RefData.EnumSkillTarget.Hero); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Wall", SLGGame.RefData.EnumSkillTarget.Wall); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillTarget), L, translator);
        }
        
        /// <summary>
        /// Lua-callable converter that reads argument 1 and pushes one EnumSkillTarget. Only
        /// numbers and strings are accepted. Nil, booleans, tables and other types reach the final
        /// error branch.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The integer is narrowed to sbyte and cast without checking it against the eight
                // members. In an unchecked build 264 arrives as 8, and 250 arrives as -6; both are
                // pushed like any other value.
                translator.PushSLGGameRefDataEnumSkillTarget(L, (SLGGame.RefData.EnumSkillTarget)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are compared in the order None, Dwarf, Raider, Wing, Archer, Witch,
                // Hero, Wall. A match on a later name has to pass the earlier comparisons first.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Dwarf"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Dwarf);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Raider"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Raider);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Wing"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Wing);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Archer"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Archer);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Witch"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Witch);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Hero"))
                {
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Hero);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Wall"))
                {
                    // Wall is the last name checked. A string that fails it has failed all eight
                    // comparisons.
                    translator.PushSLGGameRefDataEnumSkillTarget(L, SLGGame.RefData.EnumSkillTarget.Wall);
                }
                
                else
                {
                    // No member name matched, so a Lua error is raised with this message.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillTarget!");
                }
                
            }
            
            else{
                // Reached for any Lua type other than number or string. The message includes the
                // type that was received.
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillTarget! Expect number or string, got + " + lua_type);
            }
            
            
            // Every successful branch leaves one value on the stack, so one result is reported.
            return 1;
        }
        
        
    }
}
