/*
 * Exposes the BRIDAVEXActorChgType enum to Lua. __Register fills a class table with four named
 * values and a __CastFrom converter, and __CastFrom turns a Lua number or name back into the enum.
 * Both methods look up the ObjectTranslator tied to the same Lua state, which does the pushing, so
 * registration must run on the state that later calls __CastFrom.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXActorChgTypeWrap
    {
        public BRIDAVEXActorChgTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            // The object side is opened and closed with zero methods, getters and setters, so enum
            // values carry no instance members in Lua.
            Utils.BeginObjectRegister(typeof(BRIDAVEXActorChgType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXActorChgType), L, ol, null, null, null, null, null);
            // The 5 equals the four names plus __CastFrom; keep it matched when entries are added
            // or removed.
            Utils.BeginClassRegister(typeof(BRIDAVEXActorChgType), L, null, 5, 0, 0);
            // Every entry is written through the same -4 slot, so nothing else may be pushed
            // between BeginClassRegister and EndClassRegister.
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXActorChgType.NONE);
            Utils.RegisterObject(L, ol, -4, "ADD", BRIDAVEXActorChgType.ADD);
            Utils.RegisterObject(L, ol, -4, "REMOVE", BRIDAVEXActorChgType.REMOVE);
            Utils.RegisterObject(L, ol, -4, "UPDATE", BRIDAVEXActorChgType.UPDATE);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXActorChgType), L, ol);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            // The branch depends only on the Lua type, so the string "1" takes the string path and
            // fails there, since it is no name.
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers convert without validation. For example, 6 gives BRIDAVEXActorChgType 6,
                // which has no name.
                _ol.PushBRIDAVEXActorChgType(L, (BRIDAVEXActorChgType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXActorChgType(L, BRIDAVEXActorChgType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ADD"))
                {
                    _ol.PushBRIDAVEXActorChgType(L, BRIDAVEXActorChgType.ADD); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "REMOVE"))
                {
                    _ol.PushBRIDAVEXActorChgType(L, BRIDAVEXActorChgType.REMOVE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE"))
                {
                    _ol.PushBRIDAVEXActorChgType(L, BRIDAVEXActorChgType.UPDATE); return 1;
                }
                else
                {
                    // Any other string, such as "DELETE", raises a Lua error instead of falling
                    // back to NONE.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXActorChgType!");
                }
            }
            else
            {
                // nil, a missing argument or a table all end here, and the LuaTypes value is
                // printed by its name in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXActorChgType! Expect number or string, got + " + type);
            }

            return 1;
        }

    }
}
