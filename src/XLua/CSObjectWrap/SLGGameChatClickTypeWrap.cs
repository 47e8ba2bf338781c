/*
 * Publishes the ChatClickType enum to Lua. __Register puts the values None, Coordinate,
 * DreamCompetition, Report and GuildRecruit, plus a __CastFrom function, into a class table. Lua
 * code calls __CastFrom with either a number or a name. A number is cast straight to the enum. A
 * name is matched against the five strings, and anything else raises a Lua error.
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
    public class SLGGameChatClickTypeWrap
    {
        public SLGGameChatClickTypeWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // No instance members are exposed, so the object side is registered empty with null
            // callbacks.
            Utils.BeginObjectRegister(typeof(ChatClickType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ChatClickType), L, translator, null, null, null, null, null);
            // The 6 reserves room for five enum fields and __CastFrom, which are added at stack
            // index -4 until EndClassRegister closes the table.
            Utils.BeginClassRegister(typeof(ChatClickType), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", ChatClickType.None);
            Utils.RegisterObject(L, translator, -4, "Coordinate", ChatClickType.Coordinate);
            Utils.RegisterObject(L, translator, -4, "DreamCompetition", ChatClickType.DreamCompetition);
            Utils.RegisterObject(L, translator, -4, "Report", ChatClickType.Report);
            Utils.RegisterObject(L, translator, -4, "GuildRecruit", ChatClickType.GuildRecruit);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ChatClickType), L, translator);
        }
        /// <summary>
        /// The callback attribute keeps this method callable from native code under ahead-of-time
        /// compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // No range check is made, so any integer Lua passes becomes a ChatClickType, named
                // or not.
                translator.PushSLGGameChatClickType(L, (ChatClickType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // An unmatched string falls to luaL_error. That call raises a Lua error, so its
                // return value is there only to satisfy the int signature.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameChatClickType(L, ChatClickType.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Coordinate"))
                    translator.PushSLGGameChatClickType(L, ChatClickType.Coordinate);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DreamCompetition"))
                    translator.PushSLGGameChatClickType(L, ChatClickType.DreamCompetition);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Report"))
                    translator.PushSLGGameChatClickType(L, ChatClickType.Report);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildRecruit"))
                    translator.PushSLGGameChatClickType(L, ChatClickType.GuildRecruit);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ChatClickType!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ChatClickType! Expect number or string, got + " + lua_type);
            
            // On both success paths, exactly one value has been pushed, so 1 is returned.
            return 1;
        }
    }
}
