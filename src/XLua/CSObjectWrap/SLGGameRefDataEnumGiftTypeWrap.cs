// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumGiftType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumGiftTypeWrap
    {
        /// <summary>
        /// Registers the enum with the Lua state L: an instance side with no members, then a class
        /// table holding each value by name plus __CastFrom. ObjectTranslatorPool finds the
        /// translator tied to this L, so one translator serves every call made with this state.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The four zeros mean values of this type get no metamethods, methods, getters or
            // setters from this wrap on the Lua side; only the class table below has entries.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumGiftType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumGiftType), L, translator, null, null, null, null, null);
            // The 8 counts the class-table entries added before EndClassRegister: seven values
            // plus __CastFrom. Keep it in step when a value is added or removed. The null creator
            // leaves no constructor callable from Lua.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumGiftType), L, null, 8, 0, 0);
            // Utils.CLS_IDX refers to the class table that BeginClassRegister opened, so these
            // calls only work between the Begin and End calls.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumGiftType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FirstPay", SLGGame.RefData.EnumGiftType.FirstPay);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Activity", SLGGame.RefData.EnumGiftType.Activity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Month", SLGGame.RefData.EnumGiftType.Month);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WeekGift", SLGGame.RefData.EnumGiftType.WeekGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MonthGift", SLGGame.RefData.EnumGiftType.MonthGift);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Pay", SLGGame.RefData.EnumGiftType.Pay);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumGiftType), L, translator);
        }

        /// <summary>
        /// Lets native Lua code call this static method as a lua_CSFunction, which ahead-of-time
        /// builds require.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read; any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast straight to the enum, even one that no member names, so 99
                // yields an EnumGiftType holding 99.
                translator.PushSLGGameRefDataEnumGiftType(L, (SLGGame.RefData.EnumGiftType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FirstPay"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.FirstPay);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Activity"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.Activity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Month"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.Month);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WeekGift"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.WeekGift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MonthGift"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.MonthGift);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Pay"))
                {
                    translator.PushSLGGameRefDataEnumGiftType(L, SLGGame.RefData.EnumGiftType.Pay);
                }
                else
                {
                    // luaL_error raises a Lua error and does not come back, so this return only
                    // satisfies C#, and nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumGiftType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumGiftType! Expect number or string, got + " + lua_type);
            }
            // Tells Lua that one result, the pushed value, is on the stack.
            return 1;
        }
    }
}
