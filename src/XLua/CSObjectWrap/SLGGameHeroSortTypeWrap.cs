// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.HeroSortType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameHeroSortTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.HeroSortType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.HeroSortType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.HeroSortType), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Level", SLGGame.HeroSortType.Level);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.HeroSortType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.HeroSortType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Level"))
                {
                    translator.PushAny(L, SLGGame.HeroSortType.Level);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.HeroSortType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.HeroSortType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
