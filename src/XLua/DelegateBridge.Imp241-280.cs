/*
 * Each method calls one Lua function, held by the registry reference luaReference, with fixed C#
 * argument types, and turns its reply back into a C# value. All of them run the same sequence
 * under the environment lock: push the error handler named by errorFuncRef, push the function,
 * push the arguments, run lua_pcall, and hand a failure to luaEnv.ThrowExceptionFromError. Then
 * they read any single result and cut the stack back to its height before the call. Objects go
 * through the shared ObjectTranslator, while booleans, integers, strings and pointers use direct
 * LuaDLL pushes. The handler's index, errFunc, anchors every stack position used afterwards.
 */
using System;
using XLua;

namespace XLua {
    public partial class DelegateBridge : DelegateBridgeBase {
        /// <summary>
        /// Calls the Lua function with the item as first argument and the int as second, discarding
        /// any return values. A Lua error is passed to ThrowExceptionFromError. Otherwise the
        /// method returns with the Lua stack as high as it was on entry.
        /// </summary>
        public void __Gen_Delegate_Imp241(SLGGame.GUIWndSelectItem p0, int p1)
        {
            // luaEnvLock guards the one Lua stack that every method of this class shares. The
            // whole push, call, read and reset sequence must run inside it, or a second thread
            // could push onto the stack between these steps and shift every index computed from
            // errFunc.
            lock (luaEnv.luaEnvLock)
            {
                // translator maps C# objects to Lua values and back. Here it is needed only for
                // p0, since the int goes through a direct push.
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its stack index. Example:
                // with 3 values already on the stack, errFunc is 4, the Lua function lands at 5,
                // p0 at 6 and p1 at 7, and errFunc - 1 = 3 is the height to restore.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // lua_getref pushes the function stored under luaReference. It must sit directly
                // above the handler and below the arguments, because lua_pcall finds the function
                // just beneath the number of arguments it is given.
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // Push order fixes the Lua parameter order: p0 becomes the first argument and p1
                // the second, so swapping these two lines would swap them in the script.
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                // The 2 must equal the number of values pushed after the function, and 0 asks Lua
                // to drop every return value. A nonzero status means the function raised an error;
                // the handler at errFunc is run on it and the value it returns is left on the
                // stack.
                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Removes the handler and anything else above the entry height, so repeated calls
                // do not grow the stack. The error branch above receives the same entry height.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Asks the Lua function about one item and maps its single reply onto a C# bool. The stack
        /// handling matches the void form above.
        /// </summary>
        public bool __Gen_Delegate_Imp242(SLGGame.GUIWndSelectItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                // Requesting 1 result makes Lua pad with nil when the function returns nothing and
                // drop any extra values. So exactly one value sits at errFunc + 1 after a
                // successful call.
                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result replaced the function slot, which is why it is read at errFunc + 1.
                // Lua truthiness applies: nil and false give false, while 0, an empty string or a
                // table all give true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // The reply is read before the stack is cut back. After lua_settop to errFunc - 1,
                // the slot at errFunc + 1 would no longer hold it.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same single-argument bool shape as the method above, for a shop item of another type;
        /// only the parameter type differs.
        /// </summary>
        public bool __Gen_Delegate_Imp243(SLGGame.GUIWndBuffShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Notifies Lua about a buff shop item with no reply expected. The result count 0 below
        /// means return values are thrown away rather than left on the stack.
        /// </summary>
        public void __Gen_Delegate_Imp244(SLGGame.GUIWndBuffShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument form: the item travels through the translator and the int as a Lua integer,
        /// matching the pair pushed in the first method of this class.
        /// </summary>
        public void __Gen_Delegate_Imp245(SLGGame.GUIWndRechargeShopItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                // luaEnv.ThrowExceptionFromError receives errFunc - 1, the stack height from
                // before the handler was pushed, rather than the handler's own index.
                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Recharge-shop counterpart of the bool item methods. Because the lock is held throughout,
        /// the returned value is read before any other thread can reuse the stack.
        /// </summary>
        public bool __Gen_Delegate_Imp246(SLGGame.GUIWndRechargeShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument bool call for a GUIWndShopItem. The returned bool is false only when Lua
        /// replies with nil or false, or returns nothing at all.
        /// </summary>
        public bool __Gen_Delegate_Imp247(SLGGame.GUIWndShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call for the same item type as the previous method. The two share their structure
        /// but ask lua_pcall for different result counts, 1 there and 0 here.
        /// </summary>
        public void __Gen_Delegate_Imp248(SLGGame.GUIWndShopItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Bool query for a gift preview item. A Lua error is routed to ThrowExceptionFromError
        /// instead of being read as a false result.
        /// </summary>
        public bool __Gen_Delegate_Imp249(SLGGame.GUIWndSpecialGiftPreviewItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp250(SLGGame.GUIWndSpecialGiftPreviewItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Item-plus-int call for a task list entry. p1 is pushed with xlua_pushinteger, so Lua
        /// receives it as an integer value rather than as a translated object.
        /// </summary>
        public void __Gen_Delegate_Imp251(SLGGame.GUIWndTaskListNewItem1 p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp252(SLGGame.GUIWndTaskListNewItem1 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Bool query for a road-to-conquest item. p0 is pushed with translator.Push, so its Lua
        /// form is decided by the translator for that parameter type.
        /// </summary>
        public bool __Gen_Delegate_Imp253(SLGGame.GUIWndActivityRoadToConquestItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp254(SLGGame.GUIWndActivityRoadToConquestItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes only the item, with no int. The argument count 1 passed to lua_pcall below has to
        /// stay in step with the single Push.
        /// </summary>
        public void __Gen_Delegate_Imp255(SLGGame.GUIWndTaskListNewItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp256(SLGGame.GUIWndTaskListNewItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call for a hero team allocation object, again with the object first and the
        /// int second in the Lua argument list.
        /// </summary>
        public void __Gen_Delegate_Imp257(SLGGame.GUIWndHeroGoForTeamAllocate p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Bool twin of the method above for the same team allocation type. It takes no int, so
        /// only one argument is pushed.
        /// </summary>
        public bool __Gen_Delegate_Imp258(SLGGame.GUIWndHeroGoForTeamAllocate p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public bool __Gen_Delegate_Imp259(SLGGame.GUIWndAstrologyTeamItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp260(SLGGame.GUIWndAstrologyTeamItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Bool query for a halo item. The read uses errFunc + 1, not the stack top, which stays
        /// correct however many values lie below the handler.
        /// </summary>
        public bool __Gen_Delegate_Imp261(SLGGame.GUIWndHaloItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp262(SLGGame.GUIWndHaloItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp263(SLGGame.GUIWndSoliderQueryItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp264(SLGGame.GUIWndSoliderQueryItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public void __Gen_Delegate_Imp265(SLGGame.GUIWndBestowItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns Lua's reply for a bestow item as a bool, under the same truthiness rule as the
        /// other bool methods.
        /// </summary>
        public bool __Gen_Delegate_Imp266(SLGGame.GUIWndBestowItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp267(SLGGame.GUIWndCityContentionWarItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp268(SLGGame.GUIWndCityContentionWarItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp269(SLGGame.GUIWndInvadeItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public bool __Gen_Delegate_Imp270(SLGGame.GUIWndInvadeItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Radar grid item with an int. Apart from the parameter type, this is the same call
        /// sequence as the first method.
        /// </summary>
        public void __Gen_Delegate_Imp271(SLGGame.GUIWndRadarGridItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Last item query in this group. It keeps the same order as every bool method above: read
        /// the result, call lua_settop, then return.
        /// </summary>
        public bool __Gen_Delegate_Imp272(SLGGame.GUIWndRadarGridItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a bool and two strings to Lua without any object, so the translator is not
        /// fetched. All three values use direct LuaDLL pushes.
        /// </summary>
        public void __Gen_Delegate_Imp273(bool p0, string p1, string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                // The two strings are pushed in parameter order, giving Lua p1 as its second
                // argument and p2 as its third.
                LuaDLL.Lua.lua_pushstring(L, p1);
                LuaDLL.Lua.lua_pushstring(L, p2);

                // 3 matches the bool and the two strings pushed after the function.
                if (LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Sends a bool and a 64-bit integer. lua_pushint64 is used for the long, while the int
        /// parameters elsewhere in this class go through xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp274(bool p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Hands the environment and a translator object to Lua as ordinary pushed objects. The
        /// translator doing the pushing is luaEnv.translator, which need not be the same instance
        /// as p1.
        /// </summary>
        public void __Gen_Delegate_Imp275(LuaEnv p0, ObjectTranslator p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Accepts any object and returns Lua's verdict as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp276(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // p0 is typed only as object, so PushAny is used; it picks the Lua representation
                // from the value itself instead of from a declared parameter type.
                translator.PushAny(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a raw native pointer to Lua; no translator is involved.
        /// </summary>
        public void __Gen_Delegate_Imp277(System.IntPtr p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // A light userdata carries only the address: Lua does not own, copy or free the
                // memory it points to, so the pointer must stay valid for as long as the script
                // uses it.
                LuaDLL.Lua.lua_pushlightuserdata(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls Lua with an int and the environment, then converts the single reply into a
        /// LuaBase.
        /// </summary>
        public LuaBase __Gen_Delegate_Imp278(int p0, LuaEnv p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                translator.Push(L, p1);

                if (LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the value at errFunc + 1 with LuaBase as the requested type.
                // The C# cast then throws InvalidCastException if the object returned is of some
                // other type, while a null passes through.
                LuaBase __gen_ret = (LuaBase)translator.GetObject(L, errFunc + 1, typeof(LuaBase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Maps one fsm.State to another through Lua, with the same read-then-reset order as the
        /// bool methods.
        /// </summary>
        public fsm.State __Gen_Delegate_Imp279(fsm.State p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The reply is fetched as fsm.State and cast before lua_settop discards it.
                // Reading it after the reset would point at a slot that is no longer on the stack.
                fsm.State __gen_ret = (fsm.State)translator.GetObject(L, errFunc + 1, typeof(fsm.State));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an fsm.Transition to Lua and ignores any reply. As in every void method here, the
        /// stack ends at errFunc - 1.
        /// </summary>
        public void __Gen_Delegate_Imp280(fsm.Transition p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                ObjectTranslator translator = luaEnv.translator;
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);

                if (LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
    }
}
