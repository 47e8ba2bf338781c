/*
 * Registers SLGGame.GuildDonateType with xLua, so Lua sees None, Normal and Advanced as fields of
 * a class table. The same table holds __CastFrom, which converts a Lua number or one of those
 * three names into a pushed enum value. The enum gets no instance members, and the string list in
 * __CastFrom must stay in step with the fields registered here.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class SLGGameGuildDonateTypeWrap
    {
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(SLGGame.GuildDonateType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(SLGGame.GuildDonateType), L, translator, null, null, null, null, null);

            // The 4 matches the three values and one function registered below, so update it
            // together with the list.
            Utils.BeginClassRegister(typeof(SLGGame.GuildDonateType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", SLGGame.GuildDonateType.None);
            Utils.RegisterObject(L, translator, -4, "Normal", SLGGame.GuildDonateType.Normal);
            Utils.RegisterObject(L, translator, -4, "Advanced", SLGGame.GuildDonateType.Advanced);
// __CastFrom is added last, and then EndClassRegister finishes the table begun by
// BeginClassRegister.
Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);            Utils.EndClassRegister(typeof(SLGGame.GuildDonateType), L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers skip the name checks entirely and are not checked against the members.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameGuildDonateType(L, (SLGGame.GuildDonateType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only these exact names are accepted; any other string raises a Lua error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameGuildDonateType(L, SLGGame.GuildDonateType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushSLGGameGuildDonateType(L, SLGGame.GuildDonateType.Normal);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Advanced"))
                {
                    translator.PushSLGGameGuildDonateType(L, SLGGame.GuildDonateType.Advanced);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.GuildDonateType!");
                }
            }
            else
            {
                // Reached for nil, tables, booleans or a missing argument.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.GuildDonateType! Expect number or string, got + " + lua_type);
            }

            return 1;
        }
    }
}
