// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.ActorExhibitionType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameActorExhibitionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.ActorExhibitionType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.ActorExhibitionType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.ActorExhibitionType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.ActorExhibitionType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Model", SLGGame.ActorExhibitionType.Model);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ActorUI", SLGGame.ActorExhibitionType.ActorUI);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.ActorExhibitionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.ActorExhibitionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushAny(L, SLGGame.ActorExhibitionType.None);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Model"))
                {
                    translator.PushAny(L, SLGGame.ActorExhibitionType.Model);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ActorUI"))
                {
                    translator.PushAny(L, SLGGame.ActorExhibitionType.ActorUI);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.ActorExhibitionType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.ActorExhibitionType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
