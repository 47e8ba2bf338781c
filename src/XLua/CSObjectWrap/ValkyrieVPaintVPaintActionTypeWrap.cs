/*
 * Binds the Valkyrie.VPaint.VPaintActionType enum into Lua. __Register gives the type an empty
 * instance side, then puts its six named actions and a __CastFrom function into the class table.
 * __CastFrom converts a number or action name from argument 1 into an enum value, pushed through
 * the state's ObjectTranslator.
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
    public class ValkyrieVPaintVPaintActionTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // With zero counts and null callbacks, values of this enum have no methods or
            // properties on the Lua side.
            Utils.BeginObjectRegister(typeof(Valkyrie.VPaint.VPaintActionType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(Valkyrie.VPaint.VPaintActionType), L, translator, null, null, null, null, null);

            // The field count 7 is the six actions plus __CastFrom; it has to grow with the list
            // below.
            Utils.BeginClassRegister(typeof(Valkyrie.VPaint.VPaintActionType), L, null, 7, 0, 0);
            // Slot -4 is the class table. It stays below the tables BeginClassRegister pushed
            // after it until EndClassRegister runs.
            Utils.RegisterObject(L, translator, -4, "HueShift", Valkyrie.VPaint.VPaintActionType.HueShift);
            Utils.RegisterObject(L, translator, -4, "Saturation", Valkyrie.VPaint.VPaintActionType.Saturation);
            Utils.RegisterObject(L, translator, -4, "Brightness", Valkyrie.VPaint.VPaintActionType.Brightness);
            Utils.RegisterObject(L, translator, -4, "OpacityAdjustment", Valkyrie.VPaint.VPaintActionType.OpacityAdjustment);
            Utils.RegisterObject(L, translator, -4, "Contrast", Valkyrie.VPaint.VPaintActionType.Contrast);
            Utils.RegisterObject(L, translator, -4, "TintColor", Valkyrie.VPaint.VPaintActionType.TintColor);

            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(Valkyrie.VPaint.VPaintActionType), L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes type = LuaAPI.lua_type(L, 1);
            // A number such as 2 is cast to (VPaintActionType)2 with no check that the value
            // belongs to the enum.
            if (type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushValkyrieVPaintVPaintActionType(L, (Valkyrie.VPaint.VPaintActionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // Names must match exactly. "hueshift" or "Hue" reach the luaL_error branch, which
                // raises a Lua error in the calling script.
                if (LuaAPI.xlua_is_eq_str(L, 1, "HueShift")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.HueShift); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Saturation")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.Saturation); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Brightness")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.Brightness); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "OpacityAdjustment")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.OpacityAdjustment); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "Contrast")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.Contrast); }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TintColor")) { translator.PushValkyrieVPaintVPaintActionType(L, Valkyrie.VPaint.VPaintActionType.TintColor); }
                else { return LuaAPI.luaL_error(L, "invalid string for Valkyrie.VPaint.VPaintActionType!"); }
            }
            else { return LuaAPI.luaL_error(L, "invalid lua type for Valkyrie.VPaint.VPaintActionType! Expect number or string, got + " + type); }
            // One enum value has been pushed by this point, so the function reports a single
            // result.
            return 1;
        }
    }
}
