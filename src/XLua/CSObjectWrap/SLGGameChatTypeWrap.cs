/*
 * Binds the ChatType enum for Lua scripts. __Register exposes Text, Emoji, Coordinate, GuildInfo
 * and WarReport as class-table fields, along with __CastFrom. __CastFrom maps a Lua number or one
 * of those exact names to a pushed ChatType. This enum has no None entry, so "None" is rejected
 * like any other unknown string.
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
    public class SLGGameChatTypeWrap
    {
        public SLGGameChatTypeWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The instance registration is empty: no methods, getters or setters are attached to
            // ChatType objects.
            Utils.BeginObjectRegister(typeof(ChatType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ChatType), L, translator, null, null, null, null, null);
            // The count 6 covers the five values plus the converter function.
            Utils.BeginClassRegister(typeof(ChatType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Text", ChatType.Text);
            Utils.RegisterObject(L, translator, -4, "Emoji", ChatType.Emoji);
            Utils.RegisterObject(L, translator, -4, "Coordinate", ChatType.Coordinate);
            Utils.RegisterObject(L, translator, -4, "GuildInfo", ChatType.GuildInfo);
            Utils.RegisterObject(L, translator, -4, "WarReport", ChatType.WarReport);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ChatType), L, translator);
        }
        /// <summary>
        /// Marked as a Lua C callback so native Lua can call it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is converted with xlua_tointeger and then cast, and no check is made
                // against the five named values.
                translator.PushSLGGameChatType(L, (ChatType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared exactly; "text" in lower case does not match "Text".
                if (LuaAPI.xlua_is_eq_str(L, 1, "Text"))
                    translator.PushSLGGameChatType(L, ChatType.Text);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Emoji"))
                    translator.PushSLGGameChatType(L, ChatType.Emoji);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Coordinate"))
                    translator.PushSLGGameChatType(L, ChatType.Coordinate);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildInfo"))
                    translator.PushSLGGameChatType(L, ChatType.GuildInfo);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WarReport"))
                    translator.PushSLGGameChatType(L, ChatType.WarReport);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ChatType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ChatType! Expect number or string, got + " + lua_type);
            
            // Reports one return value to Lua.
            return 1;
        }
    }
}
