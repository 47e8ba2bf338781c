// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumETRelationType and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes SLGGame.RefData.EnumETRelationType to Lua. __Register puts its four named values and
    /// a __CastFrom function into a class table. __CastFrom converts a Lua number, or one of those
    /// four names, into the enum value it pushes back. Both methods find the ObjectTranslator tied
    /// to the calling Lua state through the shared pool.
    /// </summary>
    public class SLGGameRefDataEnumETRelationTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumETRelationType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumETRelationType), L, translator, null, null, null, null, null);
            // 5 presizes the class table for the four values plus __CastFrom; no constructor,
            // static getters or setters are registered.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumETRelationType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ALLY", SLGGame.RefData.EnumETRelationType.ALLY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENEMY", SLGGame.RefData.EnumETRelationType.ENEMY);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELF", SLGGame.RefData.EnumETRelationType.SELF);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SELFALLY", SLGGame.RefData.EnumETRelationType.SELFALLY);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumETRelationType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only the first argument's Lua type is examined, to choose between numeric and
            // by-name conversion.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a membership check, so any integer yields an enum
                // value, named or not.
                translator.PushSLGGameRefDataEnumETRelationType(L, (SLGGame.RefData.EnumETRelationType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "ALLY"))
                {
                    translator.PushSLGGameRefDataEnumETRelationType(L, SLGGame.RefData.EnumETRelationType.ALLY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ENEMY"))
                {
                    translator.PushSLGGameRefDataEnumETRelationType(L, SLGGame.RefData.EnumETRelationType.ENEMY);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELF"))
                {
                    // The whole string is compared. "SELF" stops here and never reaches SELFALLY,
                    // while "SELFALLY" fails this test and falls through to the next one.
                    translator.PushSLGGameRefDataEnumETRelationType(L, SLGGame.RefData.EnumETRelationType.SELF);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SELFALLY"))
                {
                    translator.PushSLGGameRefDataEnumETRelationType(L, SLGGame.RefData.EnumETRelationType.SELFALLY);
                }
                else
                {
                    // Any other string, including a member name with extra text, ends in a Lua
                    // error.
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumETRelationType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumETRelationType! Expect number or string, got + " + lua_type);
            }
            // Returns one result, the pushed enum value.
            return 1;
        }
    }
}
