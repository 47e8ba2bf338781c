/*
 * Lets Lua scripts use the Valkyrie.VPaint.VPaintBlendMode enum. __Register publishes its four
 * modes and __CastFrom on the class table. __CastFrom maps a number or mode name to an enum value
 * pushed onto the Lua stack.
 */
#pragma warning disable CS0219
using System;
using XLua.LuaDLL;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ValkyrieVPaintVPaintBlendModeWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(Valkyrie.VPaint.VPaintBlendMode), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(Valkyrie.VPaint.VPaintBlendMode), L, translator, null, null, null, null, null);

            // 5 counts the four modes plus __CastFrom; change it together with the registrations
            // below.
            Utils.BeginClassRegister(typeof(Valkyrie.VPaint.VPaintBlendMode), L, null, 5, 0, 0);
            Utils.RegisterObject(L, translator, -4, "Opaque", Valkyrie.VPaint.VPaintBlendMode.Opaque);
            Utils.RegisterObject(L, translator, -4, "Additive", Valkyrie.VPaint.VPaintBlendMode.Additive);
            Utils.RegisterObject(L, translator, -4, "Multiply", Valkyrie.VPaint.VPaintBlendMode.Multiply);
            Utils.RegisterObject(L, translator, -4, "Overlay", Valkyrie.VPaint.VPaintBlendMode.Overlay);

            // __CastFrom goes into the same class table as the modes, so scripts call it as a
            // field of the type.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(Valkyrie.VPaint.VPaintBlendMode), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is accepted and cast, so 10 becomes (VPaintBlendMode)10 whether or
                // not a mode has that value.
                translator.PushValkyrieVPaintVPaintBlendMode(L, (Valkyrie.VPaint.VPaintBlendMode)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Unknown names and arguments that are neither strings nor numbers both end in
                // luaL_error. The function returns normally only after pushing a mode.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Opaque")) { translator.PushValkyrieVPaintVPaintBlendMode(L, Valkyrie.VPaint.VPaintBlendMode.Opaque); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Additive")) { translator.PushValkyrieVPaintVPaintBlendMode(L, Valkyrie.VPaint.VPaintBlendMode.Additive); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Multiply")) { translator.PushValkyrieVPaintVPaintBlendMode(L, Valkyrie.VPaint.VPaintBlendMode.Multiply); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Overlay")) { translator.PushValkyrieVPaintVPaintBlendMode(L, Valkyrie.VPaint.VPaintBlendMode.Overlay); }
                else { return LuaAPI.luaL_error(L, "invalid string for Valkyrie.VPaint.VPaintBlendMode!"); }
            }
            else { return LuaAPI.luaL_error(L, "invalid lua type for Valkyrie.VPaint.VPaintBlendMode! Expect number or string, got + " + type); }
            return 1;
        }
    }
}
