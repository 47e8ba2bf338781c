/*
 * Exposes SLGGame.HeroFateNumType to Lua. __Register places None, OneFate, TwoFate, ThreeFate and
 * FourFate in a class table along with __CastFrom, and gives the type no instance members.
 * __CastFrom converts an integer or one of those five names into a pushed enum value and raises a
 * Lua error for other strings or types.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameHeroFateNumTypeWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Zero counts and null callbacks register no per-instance members for this enum.
			Utils.BeginObjectRegister(typeof(SLGGame.HeroFateNumType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.HeroFateNumType), L, translator, null, null, null, null, null);

            // The count 6 is the five values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.HeroFateNumType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.HeroFateNumType.None);
            Utils.RegisterObject(L, translator, -4, "OneFate", SLGGame.HeroFateNumType.OneFate);
            Utils.RegisterObject(L, translator, -4, "TwoFate", SLGGame.HeroFateNumType.TwoFate);
            Utils.RegisterObject(L, translator, -4, "ThreeFate", SLGGame.HeroFateNumType.ThreeFate);
            Utils.RegisterObject(L, translator, -4, "FourFate", SLGGame.HeroFateNumType.FourFate);
// __CastFrom is added after the values, and EndClassRegister closes the registration only once
// every field is in place.
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.HeroFateNumType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // The number is used as is; nothing checks that it names one of the five members.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // For example, Lua 40 is pushed as (SLGGame.HeroFateNumType)40 even if no member
                // holds 40.
                translator.PushSLGGameHeroFateNumType(L, (SLGGame.HeroFateNumType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared against the same five names registered above.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameHeroFateNumType(L, SLGGame.HeroFateNumType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OneFate"))
                {
                    translator.PushSLGGameHeroFateNumType(L, SLGGame.HeroFateNumType.OneFate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TwoFate"))
                {
                    translator.PushSLGGameHeroFateNumType(L, SLGGame.HeroFateNumType.TwoFate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ThreeFate"))
                {
                    translator.PushSLGGameHeroFateNumType(L, SLGGame.HeroFateNumType.ThreeFate);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FourFate"))
                {
                    translator.PushSLGGameHeroFateNumType(L, SLGGame.HeroFateNumType.FourFate);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.HeroFateNumType!");
                }
            }
            else
            {
                // Nil, tables, booleans or an absent first argument end here.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.HeroFateNumType! Expect number or string, got + " + lua_type);
            }

            // Returning 1 hands the pushed value back as the single result.
            return 1;
        }
    }
}
