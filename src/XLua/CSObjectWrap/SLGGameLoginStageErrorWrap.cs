// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.LoginStageError and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameLoginStageErrorWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.LoginStageError), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.LoginStageError), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.LoginStageError), L, null, 15, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "none", SLGGame.LoginStageError.none);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "unknow", SLGGame.LoginStageError.unknow);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "download_disconnect", SLGGame.LoginStageError.download_disconnect);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "http_error", SLGGame.LoginStageError.http_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "download_internet_reachability_change", SLGGame.LoginStageError.download_internet_reachability_change);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "init_version_error_inside_asset", SLGGame.LoginStageError.init_version_error_inside_asset);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "asset_file_decompress_error", SLGGame.LoginStageError.asset_file_decompress_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "donwload_file_invalid", SLGGame.LoginStageError.donwload_file_invalid);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "plat_res_init_error", SLGGame.LoginStageError.plat_res_init_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "download_php_config_error", SLGGame.LoginStageError.download_php_config_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "analysis_php_config_error", SLGGame.LoginStageError.analysis_php_config_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "assets_file_error", SLGGame.LoginStageError.assets_file_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "network_error", SLGGame.LoginStageError.network_error);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ret_deviceInfo_error", SLGGame.LoginStageError.ret_deviceInfo_error);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.LoginStageError), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.LoginStageError)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "none"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.none);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "unknow"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.unknow);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "download_disconnect"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.download_disconnect);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "http_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.http_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "download_internet_reachability_change"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.download_internet_reachability_change);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "init_version_error_inside_asset"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.init_version_error_inside_asset);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "asset_file_decompress_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.asset_file_decompress_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "donwload_file_invalid"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.donwload_file_invalid);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "plat_res_init_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.plat_res_init_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "download_php_config_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.download_php_config_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "analysis_php_config_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.analysis_php_config_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "assets_file_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.assets_file_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "network_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.network_error);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ret_deviceInfo_error"))
                {
                    translator.PushAny(L, SLGGame.LoginStageError.ret_deviceInfo_error);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.LoginStageError!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.LoginStageError! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
