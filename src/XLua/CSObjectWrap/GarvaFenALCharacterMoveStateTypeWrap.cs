// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALCharacterMoveStateType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALCharacterMoveStateTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALCharacterMoveStateType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALCharacterMoveStateType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALCharacterMoveStateType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IDLE", GarvaFen.ALCharacterMoveStateType.IDLE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WALK", GarvaFen.ALCharacterMoveStateType.WALK);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RUN", GarvaFen.ALCharacterMoveStateType.RUN);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALCharacterMoveStateType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenALCharacterMoveStateType(L, (GarvaFen.ALCharacterMoveStateType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "IDLE"))
                {
                    translator.PushGarvaFenALCharacterMoveStateType(L, GarvaFen.ALCharacterMoveStateType.IDLE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WALK"))
                {
                    translator.PushGarvaFenALCharacterMoveStateType(L, GarvaFen.ALCharacterMoveStateType.WALK);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RUN"))
                {
                    translator.PushGarvaFenALCharacterMoveStateType(L, GarvaFen.ALCharacterMoveStateType.RUN);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALCharacterMoveStateType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALCharacterMoveStateType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
