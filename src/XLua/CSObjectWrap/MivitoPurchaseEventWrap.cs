/*
 * Gives Lua scripts the ten MivitoPurchaseEvent constants and a way to rebuild one from a number
 * or a name. __Register builds the Lua-side type once per state: an instance registration with no
 * members, then a class table holding the constants and __CastFrom. __CastFrom is the inbound
 * path. It checks the type of argument 1, converts it, and pushes the enum through the translator
 * found for the same state, returning one value or raising a Lua error. The registered keys and
 * the string branch use the same ten spellings, so a constant read from the class table and its
 * name passed to __CastFrom give the same value.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the MivitoPurchaseEvent constants to Lua as a class table, and adds __CastFrom so
    /// scripts can turn a number or a name back into the enum.
    /// </summary>
    public class MivitoPurchaseEventWrap
    {
        private static XLua.LuaDLL.lua_CSFunction castFromFunc;
        public MivitoPurchaseEventWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Zero methods, getters and setters: an event value in Lua has no members of its own,
            // only its identity as a MivitoPurchaseEvent.
            Utils.BeginObjectRegister(typeof(MivitoPurchaseEvent), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(MivitoPurchaseEvent), L, translator, null, null,
                    null, null, null);
            // 11 equals the ten constants plus __CastFrom. A new enum member needs a
            // RegisterObject line here, a branch in __CastFrom, and this count raised to match.
            Utils.BeginClassRegister(typeof(MivitoPurchaseEvent), L, null, 11, 0, 0);
            // Each name here is the exact key Lua scripts index on the class. Renaming one without
            // changing the matching string in __CastFrom makes the two paths disagree.
            Utils.RegisterObject(L, translator, -4, "MIVITOPHPEVENT_PAY_START", MivitoPurchaseEvent.MIVITOPHPEVENT_PAY_START);
            Utils.RegisterObject(L, translator, -4, "GET_PHP_ORDER_ID_START", MivitoPurchaseEvent.GET_PHP_ORDER_ID_START);
            Utils.RegisterObject(L, translator, -4, "GET_PHP_ORDER_ID_SUC", MivitoPurchaseEvent.GET_PHP_ORDER_ID_SUC);
            Utils.RegisterObject(L, translator, -4, "GET_PHP_ORDER_ID_FAIL", MivitoPurchaseEvent.GET_PHP_ORDER_ID_FAIL);
            Utils.RegisterObject(L, translator, -4, "NO_HAVE_PHP_ORDER_ID", MivitoPurchaseEvent.NO_HAVE_PHP_ORDER_ID);
            Utils.RegisterObject(L, translator, -4, "SDKPAY_BEGIN", MivitoPurchaseEvent.SDKPAY_BEGIN);
            Utils.RegisterObject(L, translator, -4, "SDKPAY_SUC", MivitoPurchaseEvent.SDKPAY_SUC);
            Utils.RegisterObject(L, translator, -4, "SDKPAY_FAIL", MivitoPurchaseEvent.SDKPAY_FAIL);
            Utils.RegisterObject(L, translator, -4, "PURCHASED", MivitoPurchaseEvent.PURCHASED);
            Utils.RegisterObject(L, translator, -4, "MIVITOPHPEVENT_PAY_END", MivitoPurchaseEvent.MIVITOPHPEVENT_PAY_END);
            // Registered into the same class table as the constants, so scripts call it as a field
            // of the class.
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(MivitoPurchaseEvent), L, translator);
        }
        /// <summary>
        /// Marks the method as a callback from native code, which ahead-of-time builds need in
        /// order to call a static C# method through a function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(IntPtr L)
        {
            // The translator is looked up from L on each call rather than cached, so the same
            // method serves whichever Lua state invokes it.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check. A C# enum cast accepts any integer, so 99 yields an
                // unnamed MivitoPurchaseEvent rather than an error.
                translator.PushMivitoPurchaseEvent(L, (MivitoPurchaseEvent)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Ten exact comparisons run in declaration order, and the first match pushes its
                // constant. For example, "SDKPAY_FAIL" is matched on the eighth comparison.
                if (LuaAPI.xlua_is_eq_str(L, 1, "MIVITOPHPEVENT_PAY_START") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.MIVITOPHPEVENT_PAY_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_PHP_ORDER_ID_START") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.GET_PHP_ORDER_ID_START);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_PHP_ORDER_ID_SUC") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.GET_PHP_ORDER_ID_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "GET_PHP_ORDER_ID_FAIL") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.GET_PHP_ORDER_ID_FAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "NO_HAVE_PHP_ORDER_ID") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.NO_HAVE_PHP_ORDER_ID);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SDKPAY_BEGIN") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.SDKPAY_BEGIN);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SDKPAY_SUC") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.SDKPAY_SUC);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "SDKPAY_FAIL") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.SDKPAY_FAIL);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "PURCHASED") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.PURCHASED);
                }
                else if (LuaAPI.xlua_is_eq_str(L, 1, "MIVITOPHPEVENT_PAY_END") == true)
                {
                    translator.PushMivitoPurchaseEvent(L, MivitoPurchaseEvent.MIVITOPHPEVENT_PAY_END);
                }
                else
                {
                    // A string matching none of the ten names, such as "SDKPAY_SUCCESS", is
                    // reported as a Lua error instead of a value.
                    return LuaAPI.luaL_error(L, "invalid string for MivitoPurchaseEvent!");
                }
            }
            else
            {
                // Tables, booleans, nil, a missing argument and every other non-number, non-string
                // type end here, with the argument's LuaTypes name appended to the message.
                return LuaAPI.luaL_error(L, "invalid lua type for MivitoPurchaseEvent! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed event, goes back to the Lua caller.
            return 1;
        }
    }
}
