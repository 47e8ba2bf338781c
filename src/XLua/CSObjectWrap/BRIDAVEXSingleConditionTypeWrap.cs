// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of BRIDAVEXSingleConditionType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class BRIDAVEXSingleConditionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXSingleConditionType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(BRIDAVEXSingleConditionType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(BRIDAVEXSingleConditionType), L, null, 9, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NONE", BRIDAVEXSingleConditionType.NONE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CONDITION_GROUP", BRIDAVEXSingleConditionType.CONDITION_GROUP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "V_RNG", BRIDAVEXSingleConditionType.V_RNG);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ACT_TYPE", BRIDAVEXSingleConditionType.ACT_TYPE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MOVE_TYPE", BRIDAVEXSingleConditionType.MOVE_TYPE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BattleGround_TEAM_DEATH", BRIDAVEXSingleConditionType.BattleGround_TEAM_DEATH);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BattleGround_Formation_Pos", BRIDAVEXSingleConditionType.BattleGround_Formation_Pos);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BattleGround_TEAM_RESERVEPOS", BRIDAVEXSingleConditionType.BattleGround_TEAM_RESERVEPOS);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXSingleConditionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (BRIDAVEXSingleConditionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.NONE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CONDITION_GROUP"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.CONDITION_GROUP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "V_RNG"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.V_RNG);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ACT_TYPE"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.ACT_TYPE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MOVE_TYPE"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.MOVE_TYPE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BattleGround_TEAM_DEATH"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.BattleGround_TEAM_DEATH);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BattleGround_Formation_Pos"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.BattleGround_Formation_Pos);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "BattleGround_TEAM_RESERVEPOS"))
                {
                    translator.PushAny(L, BRIDAVEXSingleConditionType.BattleGround_TEAM_RESERVEPOS);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXSingleConditionType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXSingleConditionType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
