// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.SpecialActorType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameSpecialActorTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Every count is zero because this enum exposes no instance methods, getters or
            // setters to Lua.
            Utils.BeginObjectRegister(typeof(SLGGame.SpecialActorType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.SpecialActorType), L, translator, null, null, null, null, null);
            // The 4 sizes the class table: three values plus __CastFrom. Adding a value means
            // raising it.
            Utils.BeginClassRegister(typeof(SLGGame.SpecialActorType), L, null, 4, 0, 0);
            // Each name is stored in the class table at Utils.CLS_IDX. That slot exists only
            // between BeginClassRegister and EndClassRegister, so the order of these calls
            // matters.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.SpecialActorType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Actor", SLGGame.SpecialActorType.Actor);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Building", SLGGame.SpecialActorType.Building);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.SpecialActorType), L, translator);
        }

        /// <summary>
        /// Lets native Lua call this static method as a lua_CSFunction in ahead-of-time builds such
        /// as IL2CPP.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 decides the result. Extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check here. A number such as 7 becomes
                // (SLGGame.SpecialActorType)7 even when no name has that value.
                translator.PushSLGGameSpecialActorType(L, (SLGGame.SpecialActorType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameSpecialActorType(L, SLGGame.SpecialActorType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Actor"))
                {
                    translator.PushSLGGameSpecialActorType(L, SLGGame.SpecialActorType.Actor);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Building"))
                {
                    translator.PushSLGGameSpecialActorType(L, SLGGame.SpecialActorType.Building);
                }
                else
                {
                    // The Lua call fails with this message instead of yielding a value.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.SpecialActorType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.SpecialActorType! Expect number or string, got + " + lua_type);
            }
            // The matching branch pushed exactly one value.
            return 1;
        }
    }
}
