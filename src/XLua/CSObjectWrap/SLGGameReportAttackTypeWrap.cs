/*
 * Registers ReportAttackType for Lua through xLua. __Register exposes None, Attack, Defend and
 * Hunt as fields of a class table, together with __CastFrom. __CastFrom converts a Lua number by
 * casting it, or a matching name string by comparison, into a pushed ReportAttackType. Unsupported
 * types and unknown names raise Lua errors.
 */
using System;
using XLua;
using XLua.LuaDLL;
using UnityEngine;
using SLGGame;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameReportAttackTypeWrap
    {
        public SLGGameReportAttackTypeWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // ReportAttackType instances expose no members to Lua, so every member count here is
            // 0.
            Utils.BeginObjectRegister(typeof(ReportAttackType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ReportAttackType), L, translator, null, null, null, null, null);
            // Five fields in total: the four values and __CastFrom, all written at stack index -4.
            Utils.BeginClassRegister(typeof(ReportAttackType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", ReportAttackType.None);
            Utils.RegisterObject(L, translator, -4, "Attack", ReportAttackType.Attack);
            Utils.RegisterObject(L, translator, -4, "Defend", ReportAttackType.Defend);
            Utils.RegisterObject(L, translator, -4, "Hunt", ReportAttackType.Hunt);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ReportAttackType), L, translator);
        }
        /// <summary>
        /// This attribute makes the method usable as a Lua C function from native code.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast with no lookup, so values outside the four names still pass
                // through.
                translator.PushSLGGameReportAttackType(L, (ReportAttackType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are checked in order with exact, case-sensitive equality; "attack" would
                // raise the string error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameReportAttackType(L, ReportAttackType.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Attack"))
                    translator.PushSLGGameReportAttackType(L, ReportAttackType.Attack);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Defend"))
                    translator.PushSLGGameReportAttackType(L, ReportAttackType.Defend);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Hunt"))
                    translator.PushSLGGameReportAttackType(L, ReportAttackType.Hunt);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ReportAttackType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ReportAttackType! Expect number or string, got + " + lua_type);
            
            // Hands the single pushed ReportAttackType back to Lua.
            return 1;
        }
    }
}
