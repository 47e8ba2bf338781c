/*
 * Exposes the SLGGame.EquipUsageType enum to Lua. __Register builds a class table that holds the
 * four named values and a __CastFrom converter, and gives the type no instance members. __CastFrom
 * turns a Lua number or a member name into a pushed enum value. Its list of names repeats the
 * registered one, so the two must change together.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameEquipUsageTypeWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.EquipUsageType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.EquipUsageType), L, translator, null, null, null, null, null);

            // The field count 5 equals the entries added below: four values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.EquipUsageType), L, null, 5, 0, 0);
            // The index -4 reaches the class table counting from the stack top, so nothing may be
            // left pushed between these registration calls.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.EquipUsageType.None);
            Utils.RegisterObject(L, translator, -4, "HeroEquip", SLGGame.EquipUsageType.HeroEquip);
            Utils.RegisterObject(L, translator, -4, "ArtifactForge", SLGGame.EquipUsageType.ArtifactForge);
            Utils.RegisterObject(L, translator, -4, "ArtifactUpgrade", SLGGame.EquipUsageType.ArtifactUpgrade);
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.EquipUsageType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // A number is cast without a range check, so Lua 99 still yields
            // (SLGGame.EquipUsageType)99 even if no member has that value.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameEquipUsageType(L, (SLGGame.EquipUsageType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the four registered names are accepted, matched exactly.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameEquipUsageType(L, SLGGame.EquipUsageType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroEquip"))
                {
                    translator.PushSLGGameEquipUsageType(L, SLGGame.EquipUsageType.HeroEquip);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArtifactForge"))
                {
                    translator.PushSLGGameEquipUsageType(L, SLGGame.EquipUsageType.ArtifactForge);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArtifactUpgrade"))
                {
                    translator.PushSLGGameEquipUsageType(L, SLGGame.EquipUsageType.ArtifactUpgrade);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.EquipUsageType!");
                }
            }
            else
            {
                // Tables, booleans, nil or a missing argument end here. luaL_error raises a Lua
                // error rather than returning normally.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.EquipUsageType! Expect number or string, got + " + lua_type);
            }

            // One result: the enum value pushed above.
            return 1;
        }
    }
}
