// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXAnimDirection and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXAnimDirectionWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXAnimDirection), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXAnimDirection), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXAnimDirection), L, null, 26, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXAnimDirection.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BOTTOM", BRIDAVEXAnimDirection.DIRECTION_BOTTOM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BBBL", BRIDAVEXAnimDirection.DIRECTION_BBBL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BL", BRIDAVEXAnimDirection.DIRECTION_BL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BLLL", BRIDAVEXAnimDirection.DIRECTION_BLLL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_LEFT", BRIDAVEXAnimDirection.DIRECTION_LEFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_LLTL", BRIDAVEXAnimDirection.DIRECTION_LLTL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TL", BRIDAVEXAnimDirection.DIRECTION_TL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TLTT", BRIDAVEXAnimDirection.DIRECTION_TLTT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TOP", BRIDAVEXAnimDirection.DIRECTION_TOP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TTTR", BRIDAVEXAnimDirection.DIRECTION_TTTR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TR", BRIDAVEXAnimDirection.DIRECTION_TR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_TRRT", BRIDAVEXAnimDirection.DIRECTION_TRRT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_RIGHT", BRIDAVEXAnimDirection.DIRECTION_RIGHT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_RRBR", BRIDAVEXAnimDirection.DIRECTION_RRBR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BR", BRIDAVEXAnimDirection.DIRECTION_BR);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DIRECTION_BRBB", BRIDAVEXAnimDirection.DIRECTION_BRBB);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DOWN", BRIDAVEXAnimDirection.DOWN);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DOWN_LEFT", BRIDAVEXAnimDirection.DOWN_LEFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LEFT", BRIDAVEXAnimDirection.LEFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UP_LEFT", BRIDAVEXAnimDirection.UP_LEFT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UP", BRIDAVEXAnimDirection.UP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UP_RIGHT", BRIDAVEXAnimDirection.UP_RIGHT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RIGHT", BRIDAVEXAnimDirection.RIGHT);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DOWN_RIGHT", BRIDAVEXAnimDirection.DOWN_RIGHT);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXAnimDirection), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushBRIDAVEXAnimDirection(L, (BRIDAVEXAnimDirection)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BOTTOM"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BOTTOM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BBBL"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BBBL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BL"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BLLL"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BLLL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_LEFT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_LEFT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_LLTL"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_LLTL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TL"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TLTT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TLTT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TOP"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TTTR"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TTTR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TR"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_TRRT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_TRRT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_RIGHT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_RIGHT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_RRBR"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_RRBR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BR"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BR);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION_BRBB"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DIRECTION_BRBB);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DOWN"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DOWN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DOWN_LEFT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DOWN_LEFT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LEFT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.LEFT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UP_LEFT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.UP_LEFT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UP"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.UP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UP_RIGHT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.UP_RIGHT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RIGHT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.RIGHT);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DOWN_RIGHT"))
                {
                    translator.PushBRIDAVEXAnimDirection(L, BRIDAVEXAnimDirection.DOWN_RIGHT);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXAnimDirection!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXAnimDirection! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
