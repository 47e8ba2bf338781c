/*
 * Binds GarvaFen.AdditionTimeType into Lua, registering INFINATE, TIMER and __CastFrom on the
 * class table and nothing on instances. __CastFrom turns script data into this enum: an integer is
 * cast directly, a member name is matched exactly, and any other input raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.AdditionTimeType: INFINATE, TIMER and __CastFrom.
    /// </summary>
    public class GarvaFenAdditionTimeTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.AdditionTimeType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.AdditionTimeType), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(GarvaFen.AdditionTimeType), L, null, 3, 0, 0);
            // Member names are registered exactly as spelled in the C# enum, so Lua must use
            // INFINATE as written.
            Utils.RegisterObject(L, translator, -4, "INFINATE", GarvaFen.AdditionTimeType.INFINATE);
            Utils.RegisterObject(L, translator, -4, "TIMER", GarvaFen.AdditionTimeType.TIMER);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.AdditionTimeType), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // For example, __CastFrom(1) pushes whichever AdditionTimeType has value 1; the
                // value is not checked against INFINATE or TIMER.
                translator.PushGarvaFenAdditionTimeType(L, (GarvaFen.AdditionTimeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "INFINATE"))
                    translator.PushGarvaFenAdditionTimeType(L, GarvaFen.AdditionTimeType.INFINATE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "TIMER"))
                    translator.PushGarvaFenAdditionTimeType(L, GarvaFen.AdditionTimeType.TIMER);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.AdditionTimeType!");
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.AdditionTimeType! Expect number or string, got + " + luaType);
            }

            // This line is reached only after a successful push, so Lua receives one result.
            return 1;
        }
    }
}
