/*
 * Lets Lua work with GarvaFen.ClientStat values. __Register runs the object and class registration
 * pairs in order, leaving a class table with five state values and __CastFrom, while the instance
 * side stays empty. __CastFrom converts argument 1, a number or a member name, into a pushed
 * ClientStat, or raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for GarvaFen.ClientStat: five named values and __CastFrom.
    /// </summary>
    public class GarvaFenClientStatWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(GarvaFen.ClientStat), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(GarvaFen.ClientStat), L, translator, null, null, null, null, null);

            // The 6 equals the five values plus __CastFrom registered below; it has to change
            // whenever those lines do.
            Utils.BeginClassRegister(typeof(GarvaFen.ClientStat), L, null, 6, 0, 0);
            // Each value is stored as a field of the class table at stack slot -4, under the same
            // name it has in C#.
            Utils.RegisterObject(L, translator, -4, "NONE", GarvaFen.ClientStat.NONE);
            Utils.RegisterObject(L, translator, -4, "INIT", GarvaFen.ClientStat.INIT);
            Utils.RegisterObject(L, translator, -4, "CONNECTED", GarvaFen.ClientStat.CONNECTED);
            Utils.RegisterObject(L, translator, -4, "LOGIN", GarvaFen.ClientStat.LOGIN);
            Utils.RegisterObject(L, translator, -4, "DISCONNECTED", GarvaFen.ClientStat.DISCONNECTED);
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(GarvaFen.ClientStat), L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes luaType = LuaAPI.lua_type(L, 1);

            if (luaType == LuaTypes.LUA_TNUMBER)
            {
                // A Lua number such as 3 is cast straight to ClientStat. That gives whichever
                // member has value 3, or an unnamed value if none does.
                translator.PushGarvaFenClientStat(L, (GarvaFen.ClientStat)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (luaType == LuaTypes.LUA_TSTRING)
            {
                // Strings must equal a member name exactly, so "login" in lower case reaches the
                // error branch.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                    translator.PushGarvaFenClientStat(L, GarvaFen.ClientStat.NONE);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "INIT"))
                    translator.PushGarvaFenClientStat(L, GarvaFen.ClientStat.INIT);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "CONNECTED"))
                    translator.PushGarvaFenClientStat(L, GarvaFen.ClientStat.CONNECTED);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LOGIN"))
                    translator.PushGarvaFenClientStat(L, GarvaFen.ClientStat.LOGIN);
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DISCONNECTED"))
                    translator.PushGarvaFenClientStat(L, GarvaFen.ClientStat.DISCONNECTED);
                else
                    return LuaAPI.luaL_error(L, "invalid string for GarvaFen.ClientStat!");
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for GarvaFen.ClientStat! Expect number or string, got + " + luaType);
            }

            // Each successful branch pushed one ClientStat, so one result is returned.
            return 1;
        }
    }
}
