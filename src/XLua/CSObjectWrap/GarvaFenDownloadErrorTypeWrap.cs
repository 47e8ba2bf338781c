/*
 * Gives Lua access to GarvaFen.DownloadErrorType, whose ten values use lower-case names.
 * __Register first registers an empty instance side, then fills the class table with the ten
 * values and __CastFrom. __CastFrom turns a Lua integer or an exact member name into a pushed
 * DownloadErrorType, and raises a Lua error for other strings or types.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes GarvaFen.DownloadErrorType to Lua as a class table of named values plus a
    /// __CastFrom converter.
    /// </summary>
    public class GarvaFenDownloadErrorTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // There are no instance methods, getters or setters: the counts here are zero and
            // EndObjectRegister gets nulls.
            Utils.BeginObjectRegister(typeof(GarvaFen.DownloadErrorType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.DownloadErrorType), L, translator, null, null, null, null, null);

            // The 11 is ten values plus __CastFrom. A new enum member needs this count raised, a
            // RegisterObject line and a string branch in __CastFrom.
            Utils.BeginClassRegister(typeof(GarvaFen.DownloadErrorType), L, null, 11, 0, 0);
            // Lua keys match the C# member names exactly, lower case and spelling included, for
            // example unknow.
            Utils.RegisterObject(L, translator, -4, "none", GarvaFen.DownloadErrorType.none);
            Utils.RegisterObject(L, translator, -4, "unknow", GarvaFen.DownloadErrorType.unknow);
            Utils.RegisterObject(L, translator, -4, "disconnect", GarvaFen.DownloadErrorType.disconnect);
            Utils.RegisterObject(L, translator, -4, "reachability_change", GarvaFen.DownloadErrorType.reachability_change);
            Utils.RegisterObject(L, translator, -4, "decompress_error", GarvaFen.DownloadErrorType.decompress_error);
            Utils.RegisterObject(L, translator, -4, "download_file_invalid", GarvaFen.DownloadErrorType.download_file_invalid);
            Utils.RegisterObject(L, translator, -4, "http_error", GarvaFen.DownloadErrorType.http_error);
            Utils.RegisterObject(L, translator, -4, "pathInfo_init_error", GarvaFen.DownloadErrorType.pathInfo_init_error);
            Utils.RegisterObject(L, translator, -4, "autoExpand_error", GarvaFen.DownloadErrorType.autoExpand_error);
            Utils.RegisterObject(L, translator, -4, "init_version_error_inside_asset", GarvaFen.DownloadErrorType.init_version_error_inside_asset);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.DownloadErrorType), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator for this state is found again on each call rather than kept in a
            // field.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected.
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Integers bypass the name table, so 10 becomes a DownloadErrorType with value 10
                // whether or not any member has it.
                translator.PushGarvaFenDownloadErrorType(L, (GarvaFen.DownloadErrorType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // These are ten exact comparisons in registration order. "http_error" matches only
                // its own branch, and upper-case "NONE" matches none of them and raises the error.
                if (LuaAPI.xlua_is_eq_str(L, 1, "none"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.none);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "unknow"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.unknow);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "disconnect"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.disconnect);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "reachability_change"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.reachability_change);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "decompress_error"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.decompress_error);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "download_file_invalid"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.download_file_invalid);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "http_error"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.http_error);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "pathInfo_init_error"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.pathInfo_init_error);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "autoExpand_error"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.autoExpand_error);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "init_version_error_inside_asset"))
                    translator.PushGarvaFenDownloadErrorType(L, GarvaFen.DownloadErrorType.init_version_error_inside_asset);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.DownloadErrorType!");
            }
            else
            {
                // Numbers and strings are the only accepted Lua types; a boolean argument yields
                // an error ending in LUA_TBOOLEAN.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.DownloadErrorType! Expect number or string, got + " + luaType);
            }

            // One DownloadErrorType has been pushed, so one result is returned.
            return 1;
        }
    }
}
