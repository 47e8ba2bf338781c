/*
 * Makes GooglePlayGames.BasicApi.CommonStatusCodes usable from Lua. __Register, run against one
 * Lua state, registers no per-instance members. It then fills the enum's class table with its 24
 * named codes and a __CastFrom converter. __CastFrom is the path back from Lua: it reads argument
 * 1, maps a number by direct cast or a string by name, and pushes the result through the
 * ObjectTranslator bound to that state. Anything else raises a Lua error. Both methods look the
 * translator up from the state pointer, so each Lua state works through its own translator.
 */
#pragma warning disable CS0219
using System;
using XLua.LuaDLL;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class GooglePlayGamesBasicApiCommonStatusCodesWrap
    {
        public static void __Register(RealStatePtr L)
        {
            // The lookup is keyed by the state pointer L, and the same translator is passed to
            // every registration call that follows.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // All member counts are zero and every callback passed to EndObjectRegister is null.
            // Values of this enum expose no instance methods, getters or setters to Lua, so only
            // the type's object-side setup is done.
            Utils.BeginObjectRegister(typeof(GooglePlayGames.BasicApi.CommonStatusCodes), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GooglePlayGames.BasicApi.CommonStatusCodes), L, translator, null, null, null, null, null);

            // 25 is the class-table field count: the 24 RegisterObject entries plus __CastFrom.
            // Keep it equal to the number of entries registered before EndClassRegister when codes
            // are added or removed.
            Utils.BeginClassRegister(typeof(GooglePlayGames.BasicApi.CommonStatusCodes), L, null, 25, 0, 0);
            // Each entry stores an enum value under its C# name in the class table. That table
            // sits at stack slot -4 because BeginClassRegister pushed further tables above it, and
            // it stays there until EndClassRegister.
            Utils.RegisterObject(L, translator, -4, "SuccessCached", GooglePlayGames.BasicApi.CommonStatusCodes.SuccessCached);
            Utils.RegisterObject(L, translator, -4, "Success", GooglePlayGames.BasicApi.CommonStatusCodes.Success);
            Utils.RegisterObject(L, translator, -4, "ServiceMissing", GooglePlayGames.BasicApi.CommonStatusCodes.ServiceMissing);
            Utils.RegisterObject(L, translator, -4, "ServiceVersionUpdateRequired", GooglePlayGames.BasicApi.CommonStatusCodes.ServiceVersionUpdateRequired);
            Utils.RegisterObject(L, translator, -4, "ServiceDisabled", GooglePlayGames.BasicApi.CommonStatusCodes.ServiceDisabled);
            Utils.RegisterObject(L, translator, -4, "SignInRequired", GooglePlayGames.BasicApi.CommonStatusCodes.SignInRequired);
            Utils.RegisterObject(L, translator, -4, "InvalidAccount", GooglePlayGames.BasicApi.CommonStatusCodes.InvalidAccount);
            Utils.RegisterObject(L, translator, -4, "ResolutionRequired", GooglePlayGames.BasicApi.CommonStatusCodes.ResolutionRequired);
            Utils.RegisterObject(L, translator, -4, "NetworkError", GooglePlayGames.BasicApi.CommonStatusCodes.NetworkError);
            Utils.RegisterObject(L, translator, -4, "InternalError", GooglePlayGames.BasicApi.CommonStatusCodes.InternalError);
            Utils.RegisterObject(L, translator, -4, "ServiceInvalid", GooglePlayGames.BasicApi.CommonStatusCodes.ServiceInvalid);
            Utils.RegisterObject(L, translator, -4, "DeveloperError", GooglePlayGames.BasicApi.CommonStatusCodes.DeveloperError);
            Utils.RegisterObject(L, translator, -4, "LicenseCheckFailed", GooglePlayGames.BasicApi.CommonStatusCodes.LicenseCheckFailed);
            // The bare Error name is registered like the others. Lookups elsewhere compare whole
            // names, so it does not clash with longer names such as InternalError or
            // DeveloperError.
            Utils.RegisterObject(L, translator, -4, "Error", GooglePlayGames.BasicApi.CommonStatusCodes.Error);
            Utils.RegisterObject(L, translator, -4, "Interrupted", GooglePlayGames.BasicApi.CommonStatusCodes.Interrupted);
            Utils.RegisterObject(L, translator, -4, "Timeout", GooglePlayGames.BasicApi.CommonStatusCodes.Timeout);
            Utils.RegisterObject(L, translator, -4, "Canceled", GooglePlayGames.BasicApi.CommonStatusCodes.Canceled);
            Utils.RegisterObject(L, translator, -4, "ApiNotConnected", GooglePlayGames.BasicApi.CommonStatusCodes.ApiNotConnected);
            Utils.RegisterObject(L, translator, -4, "AuthApiInvalidCredentials", GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiInvalidCredentials);
            Utils.RegisterObject(L, translator, -4, "AuthApiAccessForbidden", GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiAccessForbidden);
            Utils.RegisterObject(L, translator, -4, "AuthApiClientError", GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiClientError);
            Utils.RegisterObject(L, translator, -4, "AuthApiServerError", GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiServerError);
            Utils.RegisterObject(L, translator, -4, "AuthTokenError", GooglePlayGames.BasicApi.CommonStatusCodes.AuthTokenError);
            Utils.RegisterObject(L, translator, -4, "AuthUrlResolution", GooglePlayGames.BasicApi.CommonStatusCodes.AuthUrlResolution);

            // __CastFrom is registered last, in the same class table as the 24 codes, so scripts
            // reach it as a field of the type.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            // This closes the registration opened by BeginClassRegister, so it has to stay after
            // every RegisterObject and RegisterFunc call.
            Utils.EndClassRegister(typeof(GooglePlayGames.BasicApi.CommonStatusCodes), L, translator);
        }

        /// <summary>
        /// Called from Lua with the value to convert as argument 1. It returns the number of
        /// results it leaves on the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected; extra arguments are ignored.
            LuaTypes type = LuaAPI.lua_type(L, 1);
            // Lua numbers and strings are the only accepted inputs. Nil, booleans, tables and
            // userdata fall to the final branch, which raises a Lua error through luaL_error
            // instead of returning normally.
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no check that it names a declared
                // code. A Lua integer outside the declared set therefore still comes back as a
                // CommonStatusCodes value.
                translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, (GooglePlayGames.BasicApi.CommonStatusCodes)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared against each whole name in turn. "SuccessCached" and
                // "Success" therefore cannot be confused despite sharing a prefix, and "success"
                // in lower case falls through to the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "SuccessCached")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.SuccessCached); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Success")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.Success); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ServiceMissing")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ServiceMissing); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ServiceVersionUpdateRequired")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ServiceVersionUpdateRequired); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ServiceDisabled")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ServiceDisabled); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SignInRequired")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.SignInRequired); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "InvalidAccount")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.InvalidAccount); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ResolutionRequired")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ResolutionRequired); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NetworkError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.NetworkError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "InternalError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.InternalError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ServiceInvalid")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ServiceInvalid); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DeveloperError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.DeveloperError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LicenseCheckFailed")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.LicenseCheckFailed); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Error")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.Error); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Interrupted")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.Interrupted); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Timeout")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.Timeout); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Canceled")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.Canceled); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ApiNotConnected")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.ApiNotConnected); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthApiInvalidCredentials")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiInvalidCredentials); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthApiAccessForbidden")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiAccessForbidden); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthApiClientError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiClientError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthApiServerError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthApiServerError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthTokenError")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthTokenError); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AuthUrlResolution")) { translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, GooglePlayGames.BasicApi.CommonStatusCodes.AuthUrlResolution); }
                else { return LuaAPI.luaL_error(L, "invalid string for GooglePlayGames.BasicApi.CommonStatusCodes!"); }
            }
            else { return LuaAPI.luaL_error(L, "invalid lua type for GooglePlayGames.BasicApi.CommonStatusCodes! Expect number or string, got + " + type); }
            // This is reached only after one code has been pushed, so the single return value is
            // that code.
            return 1;
        }
    }
}
