// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.HeroListTabType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameHeroListTabTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.HeroListTabType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.HeroListTabType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.HeroListTabType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "All", SLGGame.HeroListTabType.All);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "History", SLGGame.HeroListTabType.History);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Myth", SLGGame.HeroListTabType.Myth);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fantasy", SLGGame.HeroListTabType.Fantasy);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.HeroListTabType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.HeroListTabType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushAny(L, SLGGame.HeroListTabType.All);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "History"))
                {
                    translator.PushAny(L, SLGGame.HeroListTabType.History);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Myth"))
                {
                    translator.PushAny(L, SLGGame.HeroListTabType.Myth);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Fantasy"))
                {
                    translator.PushAny(L, SLGGame.HeroListTabType.Fantasy);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.HeroListTabType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.HeroListTabType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
