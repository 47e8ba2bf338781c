/*
 * Publishes SLGGame.GuildGiftEnum to Lua as a class table holding None, Normal and Rare plus a
 * __CastFrom function, and registers no instance members. __CastFrom accepts either an integer,
 * cast straight to the enum, or one of the three names, and pushes the resulting value. Every
 * other input raises a Lua error.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameGuildGiftEnumWrap
    {
		public static void __Register(RealStatePtr L)
		{
			// The translator tied to this Lua state is what later pushes the enum values into it.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.GuildGiftEnum), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.GuildGiftEnum), L, translator, null, null, null, null, null);

            // The field count 4 is three values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.GuildGiftEnum), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.GuildGiftEnum.None);
            Utils.RegisterObject(L, translator, -4, "Normal", SLGGame.GuildGiftEnum.Normal);
            Utils.RegisterObject(L, translator, -4, "Rare", SLGGame.GuildGiftEnum.Rare);
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.GuildGiftEnum), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            // Looked up on each call because the callback receives only the raw state pointer.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Lua 2.0 and 7 both take this path, and 7 is pushed as (SLGGame.GuildGiftEnum)7
                // with no member check.
                translator.PushSLGGameGuildGiftEnum(L, (SLGGame.GuildGiftEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameGuildGiftEnum(L, SLGGame.GuildGiftEnum.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushSLGGameGuildGiftEnum(L, SLGGame.GuildGiftEnum.Normal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Rare"))
                {
                    translator.PushSLGGameGuildGiftEnum(L, SLGGame.GuildGiftEnum.Rare);
                }
                else
                {
                    // Raises a Lua error; this call does not return normally.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildGiftEnum!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildGiftEnum! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
