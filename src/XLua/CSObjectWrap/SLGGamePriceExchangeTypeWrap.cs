/*
 * Makes the SLGGame.PriceExchangeType enum usable from Lua. __Register fills a class table with
 * the ten named values and a __CastFrom function and registers no instance members, so Lua code
 * reads values as fields such as PriceExchangeType.SciencePriceExchange. __CastFrom converts its
 * first argument. An integer is cast directly to the enum, a string is matched against the ten
 * names in registration order, and every other type raises a Lua error. The member list appears
 * twice, as fields and as string branches, and the field count depends on its length, so all of
 * them must agree.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGamePriceExchangeTypeWrap
    {
		public static void __Register(RealStatePtr L)
		{
			// The translator bound to this Lua state is reused for every RegisterObject call
			// below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts and null callbacks give values of this type no instance members in Lua.
			Utils.BeginObjectRegister(typeof(SLGGame.PriceExchangeType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.PriceExchangeType), L, translator, null, null, null, null, null);

            // Count 11: ten values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.PriceExchangeType), L, null, 11, 0, 0);
            // Each call writes into the class table at stack index -4, counted from the stack top,
            // so no extra value may be pushed between these calls.
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.PriceExchangeType.None);
            Utils.RegisterObject(L, translator, -4, "BuildingCreatePriceExchange", SLGGame.PriceExchangeType.BuildingCreatePriceExchange);
            Utils.RegisterObject(L, translator, -4, "BuildingUpgradePriceExchange", SLGGame.PriceExchangeType.BuildingUpgradePriceExchange);
            Utils.RegisterObject(L, translator, -4, "ArmyCruitPriceExchange", SLGGame.PriceExchangeType.ArmyCruitPriceExchange);
            Utils.RegisterObject(L, translator, -4, "ArmyCurePriceExchange", SLGGame.PriceExchangeType.ArmyCurePriceExchange);
            Utils.RegisterObject(L, translator, -4, "SciencePriceExchange", SLGGame.PriceExchangeType.SciencePriceExchange);
            Utils.RegisterObject(L, translator, -4, "AstrologyPriceExchange", SLGGame.PriceExchangeType.AstrologyPriceExchange);
            Utils.RegisterObject(L, translator, -4, "ApparatusPriceExchange", SLGGame.PriceExchangeType.ApparatusPriceExchange);
            Utils.RegisterObject(L, translator, -4, "WallHpPriceExchange", SLGGame.PriceExchangeType.WallHpPriceExchange);
            Utils.RegisterObject(L, translator, -4, "PubTaskExchange", SLGGame.PriceExchangeType.PubTaskExchange);
// __CastFrom is registered last and is followed by EndClassRegister, which finishes the class
// table.
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.PriceExchangeType), L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback allows native Lua code to call this static method in AOT builds such
        /// as IL2CPP.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            // Looked up on each call, since the callback gets only the state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: Lua 25 is pushed as (SLGGame.PriceExchangeType)25 even
                // if no member has that value.
                translator.PushSLGGamePriceExchangeType(L, (SLGGame.PriceExchangeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Up to ten comparisons run in order, so PubTaskExchange is found only after the
                // other nine fail.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BuildingCreatePriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.BuildingCreatePriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BuildingUpgradePriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.BuildingUpgradePriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyCruitPriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.ArmyCruitPriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ArmyCurePriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.ArmyCurePriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SciencePriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.SciencePriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AstrologyPriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.AstrologyPriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ApparatusPriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.ApparatusPriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WallHpPriceExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.WallHpPriceExchange);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PubTaskExchange"))
                {
                    translator.PushSLGGamePriceExchangeType(L, SLGGame.PriceExchangeType.PubTaskExchange);
                }
                else
                {
                    // Unknown names raise a Lua error; luaL_error does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.PriceExchangeType!");
                }
            }
            else
            {
                // Reached for nil, booleans, tables or a missing argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.PriceExchangeType! Expect number or string, got + " + lua_type);
            }

            // One result, the pushed enum value.
            return 1;
        }
    }
}
