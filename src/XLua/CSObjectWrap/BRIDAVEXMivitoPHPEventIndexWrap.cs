// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXMivitoPHPEventIndex and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Gives Lua the 33 named values of the event type that processAD takes, plus a __CastFrom that
    /// turns a number or event name into an index.
    /// </summary>
    public class BRIDAVEXMivitoPHPEventIndexWrap
    {
        /// <summary>
        /// As in the other enum registrations, the object side is empty and the class side holds
        /// every name; all 33 RegisterObject calls sit between BeginClassRegister and
        /// EndClassRegister.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // Finds the translator tied to L; it is passed to each RegisterObject and to both End
            // calls.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts and null handlers give event values no Lua-callable methods, getters or
            // setters.
            Utils.BeginObjectRegister(typeof(BRIDAVEXMivitoPHPEventIndex), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXMivitoPHPEventIndex), L, translator, null, null, null, null, null);
            // 34 is the class field total: 33 event names plus __CastFrom, so the count changes
            // whenever an event is added to this list.
            Utils.BeginClassRegister(typeof(BRIDAVEXMivitoPHPEventIndex), L, null, 34, 0, 0);
            // Lua reads an index by its exact key, LAUNCH here, and can hand it to processAD,
            // which sends it as its integer.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LAUNCH", BRIDAVEXMivitoPHPEventIndex.LAUNCH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CanvasScaler_Done", BRIDAVEXMivitoPHPEventIndex.CanvasScaler_Done);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Cameras_Init_Done", BRIDAVEXMivitoPHPEventIndex.Cameras_Init_Done);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WcgGame_Init_Done", BRIDAVEXMivitoPHPEventIndex.WcgGame_Init_Done);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UIType_Init_Done", BRIDAVEXMivitoPHPEventIndex.UIType_Init_Done);
            // Keys keep the casing shown, mixing forms such as CanvasScaler_Done and
            // PLUGINS_SDK_INIT_DONE, and Lua table lookup is case-sensitive, so scripts must use
            // them exactly.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLUGINS_SDK_INIT_DONE", BRIDAVEXMivitoPHPEventIndex.PLUGINS_SDK_INIT_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AF_INIT_DONE", BRIDAVEXMivitoPHPEventIndex.AF_INIT_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DOWNLOAD_PHPCONFIG_BEGIN", BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_BEGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DOWNLOAD_PHPCONFIG_SUC", BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PHPConfig_Download_Fail", BRIDAVEXMivitoPHPEventIndex.PHPConfig_Download_Fail);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOCALRES_INI_DONE", BRIDAVEXMivitoPHPEventIndex.LOCALRES_INI_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAT_LANGUAGE_INIT_DONE", BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PLAT_LANGUAGE_INIT_FAIL", BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_FAIL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTER_STAGELOGIN", BRIDAVEXMivitoPHPEventIndex.ENTER_STAGELOGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHECKCLIENTVERSON_BEGIN", BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_BEGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CHECKCLIENTVERSON_DONE", BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_DONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "READ_DEVICE_INFO_SUC", BRIDAVEXMivitoPHPEventIndex.READ_DEVICE_INFO_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "READ_SDK_REFDATA_START", BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_START);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "READ_SDK_REFDATA_SUC", BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPDATE_SDK_SUC", BRIDAVEXMivitoPHPEventIndex.UPDATE_SDK_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DECOMPRESSION_GAMERES_BEGIN", BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_BEGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DECOMPRESSION_GAMERES_SUC", BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GETDATA_START_GAME_BEFORE_NOTICE", BRIDAVEXMivitoPHPEventIndex.GETDATA_START_GAME_BEFORE_NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENTERSCENE_GAME_BEFORE_NOTICE", BRIDAVEXMivitoPHPEventIndex.ENTERSCENE_GAME_BEFORE_NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "QUITSCENE_GAME_BEFORE_NOTICE", BRIDAVEXMivitoPHPEventIndex.QUITSCENE_GAME_BEFORE_NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NO_GAME_BEFORE_NOTICE_STARTLOGIN", BRIDAVEXMivitoPHPEventIndex.NO_GAME_BEFORE_NOTICE_STARTLOGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USER_Execute_Retry", BRIDAVEXMivitoPHPEventIndex.USER_Execute_Retry);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_AUTO_LOGIN", BRIDAVEXMivitoPHPEventIndex.GAME_AUTO_LOGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_LOGIN", BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GS_001_011_SUC", BRIDAVEXMivitoPHPEventIndex.GS_001_011_SUC);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BEFORE_TUTORIAL", BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BEFORE_TUTORIAL_GSClient_ERROR", BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR);
            // TUTORIAL_INIT_DONE is the last of the 33; a new event needs a registration here, a
            // new branch in __CastFrom, and a count above that is raised to match.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TUTORIAL_INIT_DONE", BRIDAVEXMivitoPHPEventIndex.TUTORIAL_INIT_DONE);
            // __CastFrom is stored beside the events, so code that walks every key of this table
            // meets a function as well as the 33 events.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXMivitoPHPEventIndex), L, translator);
        }

        /// <summary>
        /// Converts argument 1 to an event index and pushes it, returning 1; the attribute lets
        /// native Lua code call this static method on AOT platforms such as IL2CPP.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            // Looked up on every call, since the same static method can serve any Lua state passed
            // in as L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the Lua type of argument 1 chooses the path; extra arguments are never read.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // A numeric string such as "7" is a Lua string, not a number, so it takes the name
            // path, matches no event and raises the error.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers convert without a range check, so a stored index round-trips: Lua passes
                // 7, this pushes (BRIDAVEXMivitoPHPEventIndex)7, and processAD sends (int)7,
                // whether or not a name has that value.
                translator.PushBRIDAVEXMivitoPHPEventIndex(L, (BRIDAVEXMivitoPHPEventIndex)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The 33 names are tried in registration order and the first match wins: "LAUNCH"
                // costs one comparison, "GAME_LOGIN" twenty-nine, and "TUTORIAL_INIT_DONE"
                // thirty-three.
                if (LuaAPI.xlua_is_eq_str(L, 1, "LAUNCH"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.LAUNCH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CanvasScaler_Done"))
                {
                    // Mixed-case names are tested with the same casing as they were registered.
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.CanvasScaler_Done);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Cameras_Init_Done"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.Cameras_Init_Done);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WcgGame_Init_Done"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.WcgGame_Init_Done);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UIType_Init_Done"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.UIType_Init_Done);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PLUGINS_SDK_INIT_DONE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.PLUGINS_SDK_INIT_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AF_INIT_DONE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.AF_INIT_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DOWNLOAD_PHPCONFIG_BEGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_BEGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DOWNLOAD_PHPCONFIG_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PHPConfig_Download_Fail"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.PHPConfig_Download_Fail);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LOCALRES_INI_DONE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.LOCALRES_INI_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PLAT_LANGUAGE_INIT_DONE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PLAT_LANGUAGE_INIT_FAIL"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.PLAT_LANGUAGE_INIT_FAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTER_STAGELOGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.ENTER_STAGELOGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHECKCLIENTVERSON_BEGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_BEGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHECKCLIENTVERSON_DONE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.CHECKCLIENTVERSON_DONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "READ_DEVICE_INFO_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.READ_DEVICE_INFO_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "READ_SDK_REFDATA_START"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "READ_SDK_REFDATA_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.READ_SDK_REFDATA_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPDATE_SDK_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.UPDATE_SDK_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DECOMPRESSION_GAMERES_BEGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_BEGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DECOMPRESSION_GAMERES_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.DECOMPRESSION_GAMERES_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GETDATA_START_GAME_BEFORE_NOTICE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.GETDATA_START_GAME_BEFORE_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENTERSCENE_GAME_BEFORE_NOTICE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.ENTERSCENE_GAME_BEFORE_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "QUITSCENE_GAME_BEFORE_NOTICE"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.QUITSCENE_GAME_BEFORE_NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NO_GAME_BEFORE_NOTICE_STARTLOGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.NO_GAME_BEFORE_NOTICE_STARTLOGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "USER_Execute_Retry"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.USER_Execute_Retry);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GAME_AUTO_LOGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.GAME_AUTO_LOGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GAME_LOGIN"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GS_001_011_SUC"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.GS_001_011_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BEFORE_TUTORIAL"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BEFORE_TUTORIAL_GSClient_ERROR"))
                {
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TUTORIAL_INIT_DONE"))
                {
                    // This is the last test, so a string that gets past it matches none of the 33
                    // events.
                    translator.PushBRIDAVEXMivitoPHPEventIndex(L, BRIDAVEXMivitoPHPEventIndex.TUTORIAL_INIT_DONE);
                }
                else
                {
                    // A name that is not among the 33 raises this error only after all 33
                    // comparisons fail; luaL_error does not return normally, so no value is
                    // pushed.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXMivitoPHPEventIndex!");
                }
            }
            else
            {
                // nil, booleans, tables and userdata, including an event index Lua already holds,
                // end here; only a raw number or an event name converts.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXMivitoPHPEventIndex! Expect number or string, got + " + lua_type);
            }
            // Exactly one branch pushed a value, so one result returns to Lua.
            return 1;
        }
    }
}
