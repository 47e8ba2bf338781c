/*
 * Gives Lua access to BRIDAVEXBulletType. __Register stores NONE, LINE, PARABOLA and DIRECTION in
 * a class table along with __CastFrom. __CastFrom converts a number or one of those names into the
 * enum and pushes it through the ObjectTranslator that belongs to the calling Lua state.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    public class BRIDAVEXBulletTypeWrap
    {
        public BRIDAVEXBulletTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            // Register and cast each resolve the translator from L, so both must see the same Lua
            // state.
            ObjectTranslator ol = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(BRIDAVEXBulletType), L, ol, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(BRIDAVEXBulletType), L, ol, null, null, null, null, null);
            // The 5 covers the four bullet names plus __CastFrom.
            Utils.BeginClassRegister(typeof(BRIDAVEXBulletType), L, null, 5, 0, 0);
            Utils.RegisterObject(L, ol, -4, "NONE", BRIDAVEXBulletType.NONE);
            Utils.RegisterObject(L, ol, -4, "LINE", BRIDAVEXBulletType.LINE);
            Utils.RegisterObject(L, ol, -4, "PARABOLA", BRIDAVEXBulletType.PARABOLA);
            Utils.RegisterObject(L, ol, -4, "DIRECTION", BRIDAVEXBulletType.DIRECTION);
            // __CastFrom sits in the same class table as the values, so Lua reaches it through the
            // type's name.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(BRIDAVEXBulletType), L, ol);
        }

        /// <summary>
        /// Expects one argument at stack index 1 and yields one result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CastFrom(IntPtr L)
        {
            ObjectTranslator _ol = ObjectTranslatorPool.Instance.Find(L);
            var type = LuaAPI.lua_type(L, 1);
            if (type == LuaTypes.LUA_TNUMBER)
            {
                // No range check is done, so 8 yields BRIDAVEXBulletType 8 even if no name maps to it.
                // Control then reaches the final return 1.
                _ol.PushBRIDAVEXBulletType(L, (BRIDAVEXBulletType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (type == LuaTypes.LUA_TSTRING)
            {
                // The checks run from NONE to DIRECTION, and each successful match pushes its
                // value and returns 1 at once.
                if (LuaAPI.xlua_is_eq_str(L, 1, "NONE"))
                {
                    _ol.PushBRIDAVEXBulletType(L, BRIDAVEXBulletType.NONE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "LINE"))
                {
                    _ol.PushBRIDAVEXBulletType(L, BRIDAVEXBulletType.LINE); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PARABOLA"))
                {
                    _ol.PushBRIDAVEXBulletType(L, BRIDAVEXBulletType.PARABOLA); return 1;
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "DIRECTION"))
                {
                    _ol.PushBRIDAVEXBulletType(L, BRIDAVEXBulletType.DIRECTION); return 1;
                }
                else
                {
                    // A string outside the four names, such as "CURVE", raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for BRIDAVEXBulletType!");
                }
            }
            else
            {
                // Tables, booleans, nil and a missing argument all fail here.
                return LuaAPI.luaL_error(L, "invalid lua type for BRIDAVEXBulletType! Expect number or string, got + " + type);
            }

            return 1;
        }

    }
}
