// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.CreatureActionLayer and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GarvaFenCreatureActionLayerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.CreatureActionLayer), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.CreatureActionLayer), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(GarvaFen.CreatureActionLayer), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BASE", GarvaFen.CreatureActionLayer.BASE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UPPER", GarvaFen.CreatureActionLayer.UPPER);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.CreatureActionLayer), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenCreatureActionLayer(L, (GarvaFen.CreatureActionLayer)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "BASE"))
                {
                    translator.PushGarvaFenCreatureActionLayer(L, GarvaFen.CreatureActionLayer.BASE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "UPPER"))
                {
                    translator.PushGarvaFenCreatureActionLayer(L, GarvaFen.CreatureActionLayer.UPPER);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.CreatureActionLayer!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.CreatureActionLayer! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
