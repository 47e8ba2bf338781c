// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALCharacterActionStateType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALCharacterActionStateTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALCharacterActionStateType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALCharacterActionStateType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALCharacterActionStateType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACTION", GarvaFen.ALCharacterActionStateType.ACTION);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INTERRUPT", GarvaFen.ALCharacterActionStateType.INTERRUPT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEAD", GarvaFen.ALCharacterActionStateType.DEAD);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALCharacterActionStateType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.ALCharacterActionStateType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "ACTION"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterActionStateType.ACTION);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INTERRUPT"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterActionStateType.INTERRUPT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DEAD"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterActionStateType.DEAD);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALCharacterActionStateType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALCharacterActionStateType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
