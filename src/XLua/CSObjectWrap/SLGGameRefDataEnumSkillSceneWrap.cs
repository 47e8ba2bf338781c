/*
 * Gives Lua access to the C# enum SLGGame.RefData.EnumSkillScene. __Register places the five named
 * values and a __CastFrom converter in a class table, and registers no instance members. Lua code
 * reads a value such as EnumSkillScene.Pvp directly, or passes a number or a member name to
 * __CastFrom. Both methods look up the ObjectTranslator bound to the Lua state L and push enum
 * values with it.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumSkillSceneWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumSkillSceneWrap()
        {
        }
        
        /// <summary>
        /// Object registration is opened and closed empty, so instances expose nothing. The class
        /// table is then opened, filled with values and __CastFrom, and closed, in that order.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillScene), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillScene), L, translator, null, null, null, null, null);
            // 6 is None, All, Hunt, Defend and Pvp plus __CastFrom. Keep it in step with the
            // registrations below.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillScene), L, null, 6, 0, 0);
            // -4 selects the class table that BeginClassRegister left on the stack, making each
            // value a static field.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumSkillScene.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "All", SLGGame.RefData.EnumSkillScene.All); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Hunt", SLGGame.RefData.EnumSkillScene.Hunt); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Defend", SLGGame.RefData.EnumSkillScene.Defend); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Pvp", SLGGame.RefData.EnumSkillScene.Pvp); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillScene), L, translator);
        }
        
        /// <summary>
        /// Converts Lua argument 1 to EnumSkillScene and pushes the result. Numbers are cast,
        /// strings are matched by name, and other types raise a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The number is narrowed to sbyte without checking that a member has that value.
                // In an unchecked build 260 becomes 4, and 300 becomes 44.
                translator.PushSLGGameRefDataEnumSkillScene(L, (SLGGame.RefData.EnumSkillScene)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The five names are compared in order, and the first exact match is pushed.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSkillScene(L, SLGGame.RefData.EnumSkillScene.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushSLGGameRefDataEnumSkillScene(L, SLGGame.RefData.EnumSkillScene.All);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Hunt"))
                {
                    translator.PushSLGGameRefDataEnumSkillScene(L, SLGGame.RefData.EnumSkillScene.Hunt);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Defend"))
                {
                    translator.PushSLGGameRefDataEnumSkillScene(L, SLGGame.RefData.EnumSkillScene.Defend);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Pvp"))
                {
                    translator.PushSLGGameRefDataEnumSkillScene(L, SLGGame.RefData.EnumSkillScene.Pvp);
                }
                
                else
                {
                    // A string naming no member raises a Lua error with this message.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillScene!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillScene! Expect number or string, got + " + lua_type);
            }
            
            
            // Exactly one enum value was pushed on success, so 1 is returned.
            return 1;
        }
        
        
    }
}
