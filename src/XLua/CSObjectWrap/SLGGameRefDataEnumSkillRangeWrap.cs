/*
 * Publishes the C# enum SLGGame.RefData.EnumSkillRange to Lua. __Register stores None, Always and
 * Team, together with a __CastFrom function, in a class table, and registers no instance members.
 * __CastFrom takes a number or a member name from Lua and pushes the matching enum. Both methods
 * push through the ObjectTranslator that the pool holds for the Lua state L.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using Lua = XLua.LuaDLL.Lua;
    public class SLGGameRefDataEnumSkillRangeWrap
    {
        
        
        static XLua.LuaDLL.lua_CSFunction castFromDelegate = null;
        
        public SLGGameRefDataEnumSkillRangeWrap()
        {
        }
        
        /// <summary>
        /// The empty object registration comes first, then the class table is filled. All fields
        /// must be added before EndClassRegister closes it.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumSkillRange), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumSkillRange), L, translator, null, null, null, null, null);
            // 4 counts Always, None and Team plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumSkillRange), L, null, 4, 0, 0);
            // -4 is where the class table sits on the stack, so each value becomes a read-only
            // class field.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.RefData.EnumSkillRange.None); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Always", SLGGame.RefData.EnumSkillRange.Always); // for read only static member, we don't need to write -3 or -5!
            Utils.RegisterObject(L, translator, -4, "Team", SLGGame.RefData.EnumSkillRange.Team); // for read only static member, we don't need to write -3 or -5!
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumSkillRange), L, translator);
        }
        
        /// <summary>
        /// Lua entry point that converts argument 1 into EnumSkillRange. Types other than number
        /// and string raise a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
             {
                // The integer is cut to sbyte and cast with no membership check. In an unchecked
                // build 259 gives 3 and 128 gives -128.
                translator.PushSLGGameRefDataEnumSkillRange(L, (SLGGame.RefData.EnumSkillRange)(sbyte)Lua.xlua_tointeger(L, 1));
                
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are tried in order, and only an exact match pushes a value.
                if(Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumSkillRange(L, SLGGame.RefData.EnumSkillRange.None);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Always"))
                {
                    translator.PushSLGGameRefDataEnumSkillRange(L, SLGGame.RefData.EnumSkillRange.Always);
                }
                
                else if(Lua.xlua_is_eq_str(L, 1, "Team"))
                {
                    translator.PushSLGGameRefDataEnumSkillRange(L, SLGGame.RefData.EnumSkillRange.Team);
                }
                
                else
                {
                    // No name matched, so the call fails with a Lua error.
                    return Lua.luaL_error(L, "invalid string for SLGGame.RefData.EnumSkillRange!");
                }
                
            }
            
            else{
                return Lua.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumSkillRange! Expect number or string, got + " + lua_type);
            }
            
            
            // The single value pushed above is the one result returned to Lua.
            return 1;
        }
        
        
    }
}
