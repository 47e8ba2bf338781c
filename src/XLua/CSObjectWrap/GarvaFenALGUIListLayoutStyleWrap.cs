/*
 * Makes the enum GarvaFen.ALGUIListLayoutStyle usable from Lua. __Register gives the type an empty
 * instance side and a class table holding HORIZONTAL, VERTICAL and __CastFrom. Lua code can then
 * call __CastFrom to turn a number or a member name into a pushed enum value; anything else raises
 * a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.ALGUIListLayoutStyle: HORIZONTAL, VERTICAL and __CastFrom.
    /// </summary>
    public class GarvaFenALGUIListLayoutStyleWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero counts here and nulls in EndObjectRegister leave enum values with no methods,
            // getters or setters of their own in Lua.
            Utils.BeginObjectRegister(typeof(GarvaFen.ALGUIListLayoutStyle), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.ALGUIListLayoutStyle), L, translator, null, null, null, null, null);

            // The 3 counts the class-table entries registered below, two values plus __CastFrom;
            // null means Lua gets no constructor.
            Utils.BeginClassRegister(typeof(GarvaFen.ALGUIListLayoutStyle), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "HORIZONTAL", GarvaFen.ALGUIListLayoutStyle.HORIZONTAL);
            Utils.RegisterObject(L, translator, -4, "VERTICAL", GarvaFen.ALGUIListLayoutStyle.VERTICAL);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ALGUIListLayoutStyle), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast without a range check, so 5 becomes an ALGUIListLayoutStyle
                // even if no member has that value.
                translator.PushGarvaFenALGUIListLayoutStyle(L, (GarvaFen.ALGUIListLayoutStyle)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "HORIZONTAL"))
                    translator.PushGarvaFenALGUIListLayoutStyle(L, GarvaFen.ALGUIListLayoutStyle.HORIZONTAL);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "VERTICAL"))
                    translator.PushGarvaFenALGUIListLayoutStyle(L, GarvaFen.ALGUIListLayoutStyle.VERTICAL);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ALGUIListLayoutStyle!");
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ALGUIListLayoutStyle! Expect number or string, got + " + luaType);
            }

            // Every path that reaches here has pushed exactly one value, which is the single
            // result returned to Lua.
            return 1;
        }
    }
}
