/*
 * Makes GarvaFen.DisconnectReason available to Lua scripts. __Register leaves instances without
 * members and puts six named values and __CastFrom on the class table. __CastFrom is the
 * conversion path from script data. It casts an integer, looks up an exact member name, or raises
 * a Lua error, and it pushes one value on success.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.DisconnectReason: six named values and a __CastFrom converter.
    /// </summary>
    public class GarvaFenDisconnectReasonWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.DisconnectReason), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.DisconnectReason), L, translator, null, null, null, null, null);

            // The 7 covers the six values and __CastFrom; it must equal what is registered before
            // EndClassRegister.
            Utils.BeginClassRegister(typeof(GarvaFen.DisconnectReason), L, null, 7, 0, 0);
            // Each RegisterObject stores one enum value under its name in the class table at stack
            // slot -4, so scripts read the values as fields.
            Utils.RegisterObject(L, translator, -4, "NONE", GarvaFen.DisconnectReason.NONE);
            Utils.RegisterObject(L, translator, -4, "DATA_EMPTY", GarvaFen.DisconnectReason.DATA_EMPTY);
            Utils.RegisterObject(L, translator, -4, "READING_ERROR", GarvaFen.DisconnectReason.READING_ERROR);
            Utils.RegisterObject(L, translator, -4, "DISCONNECTED", GarvaFen.DisconnectReason.DISCONNECTED);
            Utils.RegisterObject(L, translator, -4, "SENDING_ERROR", GarvaFen.DisconnectReason.SENDING_ERROR);
            Utils.RegisterObject(L, translator, -4, "PROTOCOLREADING_ERROR", GarvaFen.DisconnectReason.PROTOCOLREADING_ERROR);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.DisconnectReason), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator is looked up from the Lua state on each call, so the push below goes
            // through the translator that owns L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // On the integer path, 2 becomes the DisconnectReason whose value is 2, with no
                // check against the six named members.
                translator.PushGarvaFenDisconnectReason(L, (GarvaFen.DisconnectReason)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Names are tested in order until one matches exactly; a misspelled or differently
                // cased name falls through to the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.NONE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DATA_EMPTY"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.DATA_EMPTY);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "READING_ERROR"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.READING_ERROR);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DISCONNECTED"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.DISCONNECTED);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SENDING_ERROR"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.SENDING_ERROR);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PROTOCOLREADING_ERROR"))
                    translator.PushGarvaFenDisconnectReason(L, GarvaFen.DisconnectReason.PROTOCOLREADING_ERROR);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.DisconnectReason!");
            }
            else
            {
                // Any other Lua type, including a missing argument, raises an error with the type
                // name appended.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.DisconnectReason! Expect number or string, got + " + luaType);
            }

            return 1;
        }
    }
}
