/*
 * Exposes the AutoApplySchedule enum to Lua: __Register fills the type's class table with its
 * three values plus a __CastFrom function. __CastFrom turns a Lua number or member-name string
 * into an enum value on the Lua stack.
 */
#pragma warning disable CS0219
using System;
using XLua.LuaDLL;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class AutoApplyScheduleWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(AutoApplySchedule), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(AutoApplySchedule), L, translator, null, null, null, null, null);

            // The count 4 equals the three constants plus __CastFrom added below, so it must
            // change whenever a member is added or removed.
            Utils.BeginClassRegister(typeof(AutoApplySchedule), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "OnStart", AutoApplySchedule.OnStart);
            Utils.RegisterObject(L, translator, -4, "OnAwake", AutoApplySchedule.OnAwake);
            Utils.RegisterObject(L, translator, -4, "Never", AutoApplySchedule.Never);

            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(AutoApplySchedule), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a range check, so a number outside the declared values
                // still comes back as an AutoApplySchedule.
                translator.PushAutoApplySchedule(L, (AutoApplySchedule)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "OnStart")) { translator.PushAutoApplySchedule(L, AutoApplySchedule.OnStart); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OnAwake")) { translator.PushAutoApplySchedule(L, AutoApplySchedule.OnAwake); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Never")) { translator.PushAutoApplySchedule(L, AutoApplySchedule.Never); }
                else { return LuaAPI.luaL_error(L, "invalid string for AutoApplySchedule!"); }
            }
            else { return LuaAPI.luaL_error(L, "invalid lua type for AutoApplySchedule! Expect number or string, got + " + type); }
            // Every branch that reaches here has pushed exactly one value. The error branches
            // return through luaL_error instead.
            return 1;
        }
    }
}
