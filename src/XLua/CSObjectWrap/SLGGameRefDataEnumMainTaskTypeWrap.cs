// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumMainTaskType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the seven named values of SLGGame.RefData.EnumMainTaskType to Lua as fields of one
    /// class table, together with a __CastFrom function that turns a Lua number or name into the
    /// enum; no instance members are exposed.
    /// </summary>
    public class SLGGameRefDataEnumMainTaskTypeWrap
    {
        /// <summary>
        /// Runs the xLua registration steps in a fixed order: find this state's translator, open
        /// and close an empty object section, then open the class section, add the values and
        /// __CastFrom, and close it with EndClassRegister, which must come last.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumMainTaskType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumMainTaskType), L, translator, null, null, null, null, null);
            // The 8 is the class field count, the seven values plus __CastFrom, so keep it in step
            // when values are added or removed; the null creator gives Lua no constructor for this
            // type.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumMainTaskType), L, null, 8, 0, 0);
            // Each value is stored in the class table under its exact name and pushed through the
            // translator, so Lua reads EnumMainTaskType.Build and gets an enum object rather than
            // a plain number.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumMainTaskType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Build", SLGGame.RefData.EnumMainTaskType.Build);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Military", SLGGame.RefData.EnumMainTaskType.Military);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Research", SLGGame.RefData.EnumMainTaskType.Research);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Challenge", SLGGame.RefData.EnumMainTaskType.Challenge);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GrowUp", SLGGame.RefData.EnumMainTaskType.GrowUp);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Other", SLGGame.RefData.EnumMainTaskType.Other);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumMainTaskType), L, translator);
        }

        /// <summary>
        /// Marked as a native callback so the Lua runtime can call this static method in AOT
        /// builds. It reads argument 1 only and leaves one enum value on the stack, or raises a Lua
        /// error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no lookup, so an integer that names
                // no member still comes back as an enum value.
                translator.PushSLGGameRefDataEnumMainTaskType(L, (SLGGame.RefData.EnumMainTaskType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are compared exactly and case-sensitively, in registration order. A
                // numeric string such as "2" is a Lua string, so it lands here rather than in the
                // number branch, and it fails.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Build"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.Build);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Military"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.Military);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Research"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.Research);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Challenge"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.Challenge);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GrowUp"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.GrowUp);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Other"))
                {
                    translator.PushSLGGameRefDataEnumMainTaskType(L, SLGGame.RefData.EnumMainTaskType.Other);
                }
                else
                {
                    // Strings that match none of the seven names return the result of luaL_error
                    // instead of a pushed value, so the caller sees a Lua error naming the type.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumMainTaskType!");
                }
            }
            else
            {
                // Any other Lua type, such as nil or a table, is rejected; the message ends with
                // the LuaTypes name of the argument, for example LUA_TTABLE.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumMainTaskType! Expect number or string, got + " + lua_type);
            }
            // One result: the enum value pushed by whichever branch matched.
            return 1;
        }
    }
}
