/*
 * Lets Lua use the C# enum SLGGame.RefData.EnumSkillCamp. __Register publishes None, MyArmy and
 * Enemy, plus a __CastFrom function, as fields of a class table, and registers no instance
 * members. __CastFrom maps a Lua number or member name to the enum and pushes it. Both methods
 * obtain the ObjectTranslator for the Lua state L from the pool.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumSkillCampWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumSkillCampWrap()
        {
        }
        
        /// <summary>
        /// The empty object registration runs first. After it, every class field is added while
        /// BeginClassRegister's table is open, and EndClassRegister finishes the type.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillCamp), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillCamp), L, translator, null, null, null, null, null);
            // 4 equals the three values plus __CastFrom. Update it when the member list changes.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillCamp), L, null, 4, 0, 0);
            // -4 reaches the class table on the stack, so the values become static fields there.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumSkillCamp.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "MyArmy", SLGGame.RefData.EnumSkillCamp.MyArmy); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Enemy", SLGGame.RefData.EnumSkillCamp.Enemy); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillCamp), L, translator);
        }
        
        /// <summary>
        /// Turns Lua argument 1 into an EnumSkillCamp and pushes it. It accepts only a number or a
        /// string, and anything else raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // Numbers pass through sbyte with no check against the named values. In an
                // unchecked build 257 arrives as 1 and 200 as -56.
                translator.PushSLGGameRefDataEnumSkillCamp(L, (SLGGame.RefData.EnumSkillCamp)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Compares the string with None, MyArmy and Enemy in turn, and pushes the first
                // exact match.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSkillCamp(L, SLGGame.RefData.EnumSkillCamp.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "MyArmy"))
                {
                    translator.PushSLGGameRefDataEnumSkillCamp(L, SLGGame.RefData.EnumSkillCamp.MyArmy);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Enemy"))
                {
                    translator.PushSLGGameRefDataEnumSkillCamp(L, SLGGame.RefData.EnumSkillCamp.Enemy);
                }
                
                else
                {
                    // The string matched no member name, so a Lua error is raised here.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillCamp!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillCamp! Expect number or string, got + " + lua_type);
            }
            
            
            // One value sits on the stack after any successful branch, hence the count 1.
            return 1;
        }
        
        
    }
}
