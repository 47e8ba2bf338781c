// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumActorCampType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes EnumActorCampType to Lua as a table of four named values and a __CastFrom converter.
    /// The class holds no state, so every call works only through the Lua state it is given.
    /// </summary>
    public class SLGGameRefDataEnumActorCampTypeWrap
    {
        /// <summary>
        /// Both methods fetch the translator from L on each call, because they are static and
        /// receive only the state pointer. The object-side Begin/End pair runs first and then the
        /// class-side pair, and each Begin must be closed by its End before the next one starts.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All four counts are zero because no instance methods, getters, setters or
            // metamethods are registered for this enum.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumActorCampType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumActorCampType), L, translator, null, null, null, null, null);
            // The 5 sizes the class table for the four values plus __CastFrom. Adding an enum
            // member means raising this count, adding a RegisterObject line and adding a string
            // branch below, all three together.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumActorCampType), L, null, 5, 0, 0);
            // Each value is written into the class table at CLS_IDX, which exists only between
            // BeginClassRegister and EndClassRegister, so Lua reads it as a field such as
            // CS.SLGGame.RefData.EnumActorCampType.Myth.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumActorCampType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Myth", SLGGame.RefData.EnumActorCampType.Myth);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fantasy", SLGGame.RefData.EnumActorCampType.Fantasy);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "History", SLGGame.RefData.EnumActorCampType.History);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumActorCampType), L, translator);
        }

        /// <summary>
        /// The callback attribute lets ahead-of-time builds hand this static method to native Lua
        /// as a C function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only stack slot 1 is inspected, so further arguments are ignored, and a call with no
            // argument falls to the type error branch.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast without a range check, so 7 becomes an EnumActorCampType
                // holding 7 whether or not a member carries that value.
                translator.PushSLGGameRefDataEnumActorCampType(L, (SLGGame.RefData.EnumActorCampType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names must match exactly, case included, so "myth" or the numeric string "1"
                // fail every test and reach the string error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumActorCampType(L, SLGGame.RefData.EnumActorCampType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Myth"))
                {
                    translator.PushSLGGameRefDataEnumActorCampType(L, SLGGame.RefData.EnumActorCampType.Myth);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fantasy"))
                {
                    translator.PushSLGGameRefDataEnumActorCampType(L, SLGGame.RefData.EnumActorCampType.Fantasy);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "History"))
                {
                    translator.PushSLGGameRefDataEnumActorCampType(L, SLGGame.RefData.EnumActorCampType.History);
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally; the return only
                    // satisfies the int signature.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumActorCampType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumActorCampType! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed enum value, is left on the stack for the Lua caller.
            return 1;
        }
    }
}
