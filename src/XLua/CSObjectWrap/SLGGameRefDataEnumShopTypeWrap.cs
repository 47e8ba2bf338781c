// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumShopType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for SLGGame.RefData.EnumShopType, with the values Mystery, HeroShop, GuildShop
    /// and MerchantMan and a __CastFrom converter. No None value is registered for this type.
    /// </summary>
    public class SLGGameRefDataEnumShopTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumShopType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumShopType), L, translator, null, null, null, null, null);
            // 5 equals the four shop values plus __CastFrom.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumShopType), L, null, 5, 0, 0);
            // Each line stores one enum value on the class table under its member name, pushed
            // through the translator.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Mystery", SLGGame.RefData.EnumShopType.Mystery);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "HeroShop", SLGGame.RefData.EnumShopType.HeroShop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GuildShop", SLGGame.RefData.EnumShopType.GuildShop);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MerchantMan", SLGGame.RefData.EnumShopType.MerchantMan);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumShopType), L, translator);
        }

        /// <summary>
        /// Lets this static method be passed to native Lua as a lua_CSFunction under AOT
        /// compilation.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Numbers skip the name checks entirely and are cast as they are.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushSLGGameRefDataEnumShopType(L, (SLGGame.RefData.EnumShopType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // For example, "GuildShop" fails the Mystery and HeroShop checks and pushes
                // EnumShopType.GuildShop.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Mystery"))
                {
                    translator.PushSLGGameRefDataEnumShopType(L, SLGGame.RefData.EnumShopType.Mystery);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "HeroShop"))
                {
                    translator.PushSLGGameRefDataEnumShopType(L, SLGGame.RefData.EnumShopType.HeroShop);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GuildShop"))
                {
                    translator.PushSLGGameRefDataEnumShopType(L, SLGGame.RefData.EnumShopType.GuildShop);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MerchantMan"))
                {
                    translator.PushSLGGameRefDataEnumShopType(L, SLGGame.RefData.EnumShopType.MerchantMan);
                }
                else
                {
                    // Unknown names, including "None", raise a Lua error, since no None branch
                    // exists here.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumShopType!");
                }
            }
            else
            {
                // Arguments that are neither numbers nor strings, nil included, end with a Lua
                // error.
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumShopType! Expect number or string, got + " + lua_type);
            }
            // Leaves exactly one value on the stack: the pushed EnumShopType.
            return 1;
        }
    }
}
