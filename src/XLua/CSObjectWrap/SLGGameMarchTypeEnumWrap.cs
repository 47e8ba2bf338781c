// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.MarchTypeEnum and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameMarchTypeEnumWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.MarchTypeEnum), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.MarchTypeEnum), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(SLGGame.MarchTypeEnum), L, null, 9, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Monster", SLGGame.MarchTypeEnum.Monster);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Collection", SLGGame.MarchTypeEnum.Collection);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "WorldGoldMineCollection", SLGGame.MarchTypeEnum.WorldGoldMineCollection);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OtherCastles", SLGGame.MarchTypeEnum.OtherCastles);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "OtherCity", SLGGame.MarchTypeEnum.OtherCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Garrison", SLGGame.MarchTypeEnum.Garrison);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GarrisonCity", SLGGame.MarchTypeEnum.GarrisonCity);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "VisitCity", SLGGame.MarchTypeEnum.VisitCity);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.MarchTypeEnum), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAny(L, (SLGGame.MarchTypeEnum)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Monster"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.Monster);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Collection"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.Collection);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "WorldGoldMineCollection"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.WorldGoldMineCollection);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OtherCastles"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.OtherCastles);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OtherCity"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.OtherCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Garrison"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.Garrison);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GarrisonCity"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.GarrisonCity);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VisitCity"))
                {
                    translator.PushAny(L, SLGGame.MarchTypeEnum.VisitCity);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.MarchTypeEnum!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.MarchTypeEnum! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
