/*
 * Exposes GarvaFen.AdditionLifeType to Lua. Registration runs in two bracketed phases, the object
 * side and then the class side. The class table ends up with INSTANCE, CHILD and the __CastFrom
 * converter, which accepts the integer value or the exact member name.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.AdditionLifeType: INSTANCE, CHILD and __CastFrom.
    /// </summary>
    public class GarvaFenAdditionLifeTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.AdditionLifeType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.AdditionLifeType), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(GarvaFen.AdditionLifeType), L, null, 3, 0, 0);
            // -4 is the stack slot of the class table opened by BeginClassRegister, so these calls
            // must stay between the Begin and End pair.
            Utils.RegisterObject(L, translator, -4, "INSTANCE", GarvaFen.AdditionLifeType.INSTANCE);
            Utils.RegisterObject(L, translator, -4, "CHILD", GarvaFen.AdditionLifeType.CHILD);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.AdditionLifeType), L, translator);
        }

        /// <summary>
        /// The attribute marks this as a native callback, so the Lua runtime can call the static
        /// method, including on AOT builds.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is read; any extra arguments are ignored.
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenAdditionLifeType(L, (GarvaFen.AdditionLifeType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Matching is an exact string comparison, so "child" or "Child" falls through to
                // the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "INSTANCE"))
                    translator.PushGarvaFenAdditionLifeType(L, GarvaFen.AdditionLifeType.INSTANCE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CHILD"))
                    translator.PushGarvaFenAdditionLifeType(L, GarvaFen.AdditionLifeType.CHILD);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.AdditionLifeType!");
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.AdditionLifeType! Expect number or string, got + " + luaType);
            }

            return 1;
        }
    }
}
