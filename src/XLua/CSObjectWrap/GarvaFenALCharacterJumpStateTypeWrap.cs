// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.ALCharacterJumpStateType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenALCharacterJumpStateTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ALCharacterJumpStateType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.ALCharacterJumpStateType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.ALCharacterJumpStateType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", GarvaFen.ALCharacterJumpStateType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JUMP", GarvaFen.ALCharacterJumpStateType.JUMP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FALL", GarvaFen.ALCharacterJumpStateType.FALL);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALCharacterJumpStateType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (GarvaFen.ALCharacterJumpStateType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterJumpStateType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "JUMP"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterJumpStateType.JUMP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FALL"))
                {
                    translator.PushAny(L, GarvaFen.ALCharacterJumpStateType.FALL);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALCharacterJumpStateType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALCharacterJumpStateType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
