// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.AcceleratedConstruction and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameAcceleratedConstructionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.AcceleratedConstruction), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.AcceleratedConstruction), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.AcceleratedConstruction), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Building", SLGGame.AcceleratedConstruction.Building);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Science", SLGGame.AcceleratedConstruction.Science);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Apparatus", SLGGame.AcceleratedConstruction.Apparatus);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Skill", SLGGame.AcceleratedConstruction.Skill);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.AcceleratedConstruction), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.AcceleratedConstruction)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Building"))
                {
                    translator.PushAny(L, SLGGame.AcceleratedConstruction.Building);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Science"))
                {
                    translator.PushAny(L, SLGGame.AcceleratedConstruction.Science);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Apparatus"))
                {
                    translator.PushAny(L, SLGGame.AcceleratedConstruction.Apparatus);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Skill"))
                {
                    translator.PushAny(L, SLGGame.AcceleratedConstruction.Skill);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.AcceleratedConstruction!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.AcceleratedConstruction! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
