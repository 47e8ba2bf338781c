/*
 * Lets Lua scripts use GarvaFen.AdditionPositionType. __Register fills the class table with WORLD,
 * PARENT and __CastFrom, and gives instances no members. __CastFrom converts a Lua number by a
 * direct cast or a string by name lookup, then either pushes one enum value or raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.AdditionPositionType: WORLD, PARENT and __CastFrom.
    /// </summary>
    public class GarvaFenAdditionPositionTypeWrap
    {
        public static void __Register(IntPtr L)
        {
            // This is the translator bound to this Lua state; both Utils registration phases need
            // the same one.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.AdditionPositionType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.AdditionPositionType), L, translator, null, null, null, null, null);

            // The 3 must match the entries added before EndClassRegister: WORLD, PARENT and
            // __CastFrom.
            Utils.BeginClassRegister(typeof(GarvaFen.AdditionPositionType), L, null, 3, 0, 0);
            Utils.RegisterObject(L, translator, -4, "WORLD", GarvaFen.AdditionPositionType.WORLD);
            Utils.RegisterObject(L, translator, -4, "PARENT", GarvaFen.AdditionPositionType.PARENT);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.AdditionPositionType), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Dispatch is on the Lua type of argument 1, so booleans, tables, nil and a missing
            // argument all reach the final else.
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                translator.PushGarvaFenAdditionPositionType(L, (GarvaFen.AdditionPositionType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "WORLD"))
                    translator.PushGarvaFenAdditionPositionType(L, GarvaFen.AdditionPositionType.WORLD);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PARENT"))
                    translator.PushGarvaFenAdditionPositionType(L, GarvaFen.AdditionPositionType.PARENT);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.AdditionPositionType!");
            }
            else
            {
                // Raises a Lua error that names the type that arrived, for example LUA_TTABLE for
                // a table argument.
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.AdditionPositionType! Expect number or string, got + " + luaType);
            }

            return 1;
        }
    }
}
