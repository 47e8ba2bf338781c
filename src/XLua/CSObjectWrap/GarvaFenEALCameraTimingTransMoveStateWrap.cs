/*
 * Exposes GarvaFen.EALCameraTimingTransMoveState to Lua as a class table of five states plus
 * __CastFrom, with nothing on the instance side. __Register must run once for the state before
 * scripts can read these fields. __CastFrom converts an integer or an exact state name into a
 * pushed value, and raises a Lua error otherwise.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.EALCameraTimingTransMoveState: five states and __CastFrom.
    /// </summary>
    public class GarvaFenEALCameraTimingTransMoveStateWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The instance side is empty: there are zero methods, getters and setters, and
            // EndObjectRegister gets null tables.
            Utils.BeginObjectRegister(typeof(GarvaFen.EALCameraTimingTransMoveState), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.EALCameraTimingTransMoveState), L, translator, null, null, null, null, null);

            // The 6 is five states plus __CastFrom; keep it equal to the registrations made before
            // EndClassRegister.
            Utils.BeginClassRegister(typeof(GarvaFen.EALCameraTimingTransMoveState), L, null, 6, 0, 0);
            // -4 is the slot where BeginClassRegister left the class table; each call here adds
            // one named state to it.
            Utils.RegisterObject(L, translator, -4, "DEFAULT", GarvaFen.EALCameraTimingTransMoveState.DEFAULT);
            Utils.RegisterObject(L, translator, -4, "FIRST_MOVE", GarvaFen.EALCameraTimingTransMoveState.FIRST_MOVE);
            Utils.RegisterObject(L, translator, -4, "STAY", GarvaFen.EALCameraTimingTransMoveState.STAY);
            Utils.RegisterObject(L, translator, -4, "RESET", GarvaFen.EALCameraTimingTransMoveState.RESET);
            Utils.RegisterObject(L, translator, -4, "DONE", GarvaFen.EALCameraTimingTransMoveState.DONE);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.EALCameraTimingTransMoveState), L, translator);
        }

        /// <summary>
        /// The callback attribute lets native code call this static method on AOT targets.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check on numbers, so a value outside the five states is still
                // pushed as an EALCameraTimingTransMoveState.
                translator.PushGarvaFenEALCameraTimingTransMoveState(L, (GarvaFen.EALCameraTimingTransMoveState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Exact, case-sensitive name matches are tried one by one, and the first equal
                // name decides which state is pushed.
                if (LuaAPI.xlua_is_eq_str(L, 1, "DEFAULT"))
                    translator.PushGarvaFenEALCameraTimingTransMoveState(L, GarvaFen.EALCameraTimingTransMoveState.DEFAULT);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "FIRST_MOVE"))
                    translator.PushGarvaFenEALCameraTimingTransMoveState(L, GarvaFen.EALCameraTimingTransMoveState.FIRST_MOVE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "STAY"))
                    translator.PushGarvaFenEALCameraTimingTransMoveState(L, GarvaFen.EALCameraTimingTransMoveState.STAY);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "RESET"))
                    translator.PushGarvaFenEALCameraTimingTransMoveState(L, GarvaFen.EALCameraTimingTransMoveState.RESET);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DONE"))
                    translator.PushGarvaFenEALCameraTimingTransMoveState(L, GarvaFen.EALCameraTimingTransMoveState.DONE);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.EALCameraTimingTransMoveState!");
            }
            else
            {
                // For an argument that is neither a number nor a string, this raises a Lua error
                // that appends the LuaTypes name.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.EALCameraTimingTransMoveState! Expect number or string, got + " + luaType);
            }

            // Every path that reaches here has pushed exactly one value.
            return 1;
        }
    }
}
