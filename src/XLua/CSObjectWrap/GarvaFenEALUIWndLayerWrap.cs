// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// values of GarvaFen.EALUIWndLayer and its __CastFrom, as the enum wraps beside it.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Makes the GarvaFen.EALUIWndLayer values reachable from Lua. __Register leaves instances
    /// without members and fills the class table with nine named values plus __CastFrom. __CastFrom
    /// reads argument 1 and pushes the matching enum value through the translator's typed push,
    /// turning either a number or a name into the enum. Both methods find the ObjectTranslator
    /// belonging to L on each call rather than holding one.
    /// </summary>
    public class GarvaFenEALUIWndLayerWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.EALUIWndLayer), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(GarvaFen.EALUIWndLayer), L, translator, null, null, null, null, null);
            // 10 counts the nine values below plus __CastFrom; a new layer needs a RegisterObject
            // line, a string branch in __CastFrom and this count raised.
            Utils.BeginClassRegister(typeof(GarvaFen.EALUIWndLayer), L, null, 10, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "BOTTOM", GarvaFen.EALUIWndLayer.BOTTOM);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_WORLD_UI", GarvaFen.EALUIWndLayer.GAME_WORLD_UI);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_WORLD_UI_NOOP", GarvaFen.EALUIWndLayer.GAME_WORLD_UI_NOOP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_TROOP_UI", GarvaFen.EALUIWndLayer.GAME_TROOP_UI);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NORMAL", GarvaFen.EALUIWndLayer.NORMAL);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ADDITION", GarvaFen.EALUIWndLayer.ADDITION);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TOP", GarvaFen.EALUIWndLayer.TOP);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOTICE", GarvaFen.EALUIWndLayer.NOTICE);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "NOTICE_NOOP", GarvaFen.EALUIWndLayer.NOTICE_NOOP);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.EALUIWndLayer), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no check, so a script passing 3 gets
                // (GarvaFen.EALUIWndLayer)3 whatever name, if any, that value carries.
                translator.PushGarvaFenEALUIWndLayer(L, (GarvaFen.EALUIWndLayer)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried in order with exact, case-sensitive comparison; "top" matches
                // nothing and falls to the error branch, while "TOP" pushes the TOP value.
                if (LuaAPI.xlua_is_eq_str(L, 1, "BOTTOM"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.BOTTOM);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GAME_WORLD_UI"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.GAME_WORLD_UI);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GAME_WORLD_UI_NOOP"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.GAME_WORLD_UI_NOOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GAME_TROOP_UI"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.GAME_TROOP_UI);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NORMAL"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.NORMAL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "ADDITION"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.ADDITION);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TOP"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.TOP);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NOTICE"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.NOTICE);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NOTICE_NOOP"))
                {
                    translator.PushGarvaFenEALUIWndLayer(L, GarvaFen.EALUIWndLayer.NOTICE_NOOP);
                }
                else
                {
                    // A string that names no layer raises a Lua error instead of pushing a
                    // default.
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.EALUIWndLayer!");
                }
            }
            else
            {
                // Any other type, such as nil, a table or a boolean, is rejected with the Lua type
                // in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.EALUIWndLayer! Expect number or string, got + " + lua_type);
            }
            // One value, the pushed enum, is returned to the caller.
            return 1;
        }
    }
}
