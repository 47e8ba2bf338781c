// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.RemoveAnimationType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenRemoveAnimationTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.RemoveAnimationType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.RemoveAnimationType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.RemoveAnimationType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IMMEDIATELY", GarvaFen.RemoveAnimationType.IMMEDIATELY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AFTER_DONE", GarvaFen.RemoveAnimationType.AFTER_DONE);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.RemoveAnimationType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.RemoveAnimationType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "IMMEDIATELY"))
                {
                    translator.PushAny(L, GarvaFen.RemoveAnimationType.IMMEDIATELY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "AFTER_DONE"))
                {
                    translator.PushAny(L, GarvaFen.RemoveAnimationType.AFTER_DONE);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.RemoveAnimationType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.RemoveAnimationType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
