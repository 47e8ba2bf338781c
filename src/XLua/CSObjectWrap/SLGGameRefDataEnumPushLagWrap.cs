// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of SLGGame.RefData.EnumPushLag and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class SLGGameRefDataEnumPushLagWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Object registration opens and closes with zero methods, getters and setters and null
            // callbacks, so a value of this enum has no members of its own in Lua.
            Utils.BeginObjectRegister(typeof(SLGGame.RefData.EnumPushLag), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(SLGGame.RefData.EnumPushLag), L, translator, null, null, null, null, null);
            // The count 2 is the single value None plus the __CastFrom function, the two entries
            // placed in the class table before EndClassRegister.
            Utils.BeginClassRegister(typeof(SLGGame.RefData.EnumPushLag), L, null, 2, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", SLGGame.RefData.EnumPushLag.None);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(SLGGame.RefData.EnumPushLag), L, translator);
        }

        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A Lua number is cast to the enum without a range check, so an integer that names
                // no member still comes back as an enum value.
                translator.PushSLGGameRefDataEnumPushLag(L, (SLGGame.RefData.EnumPushLag)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the exact string None is accepted; any other text takes the error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushSLGGameRefDataEnumPushLag(L, SLGGame.RefData.EnumPushLag.None);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for SLGGame.RefData.EnumPushLag!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for SLGGame.RefData.EnumPushLag! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed enum value, is returned to Lua.
            return 1;
        }
    }
}
