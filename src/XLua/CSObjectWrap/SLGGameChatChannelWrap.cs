/*
 * Lets Lua scripts use ChatChannel values. __Register publishes None, World, Guild, System and
 * GuildRecruit as fields of a class table, together with __CastFrom. __CastFrom converts a Lua
 * integer or an exact name string into a pushed ChatChannel. Any other Lua type, or a string that
 * is not one of the names, ends in a Lua error rather than a default value.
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
    public class SLGGameChatChannelWrap
    {
        public SLGGameChatChannelWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            // The translator is looked up per Lua state; __CastFrom does the same lookup before it
            // pushes anything.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(ChatChannel), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(ChatChannel), L, translator, null, null, null, null, null);
            // Six class fields: five channel values and the converter. This count must change
            // whenever a value is added to or removed from the list below.
            Utils.BeginClassRegister(typeof(ChatChannel), L, null, 6, 0, 0);
            Utils.RegisterObject(L, translator, -4, "None", ChatChannel.None);
            Utils.RegisterObject(L, translator, -4, "World", ChatChannel.World);
            Utils.RegisterObject(L, translator, -4, "Guild", ChatChannel.Guild);
            Utils.RegisterObject(L, translator, -4, "System", ChatChannel.System);
            Utils.RegisterObject(L, translator, -4, "GuildRecruit", ChatChannel.GuildRecruit);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(ChatChannel), L, translator);
        }
        /// <summary>
        /// Native Lua invokes this as a C function, which is why it takes the raw state and returns
        /// a result count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument is examined, and extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameChatChannel(L, (ChatChannel)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each comparison is an exact, case-sensitive match tried in order. "world"
                // matches none of them and reaches the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                    translator.PushSLGGameChatChannel(L, ChatChannel.None);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "World"))
                    translator.PushSLGGameChatChannel(L, ChatChannel.World);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Guild"))
                    translator.PushSLGGameChatChannel(L, ChatChannel.Guild);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "System"))
                    translator.PushSLGGameChatChannel(L, ChatChannel.System);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildRecruit"))
                    translator.PushSLGGameChatChannel(L, ChatChannel.GuildRecruit);
                else
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ChatChannel!");
            }
            else
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ChatChannel! Expect number or string, got + " + lua_type);
            
            // Returns one value: the ChatChannel left on top of the Lua stack.
            return 1;
        }
    }
}
