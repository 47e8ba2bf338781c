/*
 * Lets C# code call a Lua function held by reference as if it were a typed delegate. Each method
 * below locks the shared Lua environment, pushes an error handler, the referenced function and its
 * arguments onto the Lua stack, runs lua_pcall, and turns the outcome back into C#. The methods
 * differ in parameter and return types. Those types decide whether a value is pushed through the
 * ObjectTranslator or a LuaDLL primitive, and how at most one result is read back. On success
 * every method resets the top to errFunc - 1, so a call leaves the stack as it found it.
 */
namespace XLua {
    using System;
	using System.Collections.Generic;
    
    public partial class DelegateBridge:DelegateBridgeBase {
        
        /// <summary>
        /// Calls the referenced Lua function with one SLGGame.GUIWndTaskListNewItem1 value and
        /// keeps no result. The stack walk traced in this method holds for every method below; only
        /// the pushes and the result handling change.
        /// </summary>
        public void __Gen_Delegate_Imp322(SLGGame.GUIWndTaskListNewItem1 p0) {
            // The whole sequence runs under luaEnvLock because every index below is computed from
            // the current top of the one shared Lua stack. A second thread pushing in between
            // would shift errFunc + 1 and the settop target.
            lock (luaEnv.luaEnvLock) {
                // rawL is the native Lua state of this environment; every LuaDLL call in the
                // method works on this one stack.
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler found through errorFuncRef and returns its
                // stack index, which lua_pcall later takes as its message handler. Example: with 3
                // slots in use, the handler lands at 4 and errFunc is 4, so errFunc - 1 = 3 is the
                // top before the call.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				// The translator is fetched inside the lock, once per call, and serves the
				// non-primitive pushes and conversions.
				ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function stored under luaReference. It must sit directly above
                // the handler, at errFunc + 1, with the arguments after it, because lua_pcall
                // finds the function just below its nargs arguments.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Places the single argument at errFunc + 2; this method uses translator.Push,
                // while the object-typed methods below use PushAny.
                translator.Push(L, p0);
                
                // nargs 1 must match the number of values pushed after the function, and nresults
                // 0 makes Lua drop whatever the function returns. In protected mode a Lua error
                // does not unwind through C#: pcall returns a nonzero code, removes the function
                // and arguments, and leaves the error value at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                
                // On a nonzero code the error goes to ThrowExceptionFromError together with
                // errFunc - 1, the stack top from before this call.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Pops the handler and anything above it; in the example above this sets the top
                // back to 3. Without it, every call would leave one stale handler on the stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same shape as Imp322 for a SLGGame.GUIWndTreasureQualityTog argument: handler at
        /// errFunc, function at errFunc + 1, argument at errFunc + 2, no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp323(SLGGame.GUIWndTreasureQualityTog p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One SLGGame.GUIWndSubHegemonyAreaTab argument and no result; it differs from the two
        /// methods above only in the parameter type.
        /// </summary>
        public void __Gen_Delegate_Imp324(SLGGame.GUIWndSubHegemonyAreaTab p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two untyped arguments, each passed through PushAny; the order of the PushAny calls is
        /// the order in which the Lua function receives them.
        /// </summary>
        public void __Gen_Delegate_Imp325(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // nargs 2 counts the two PushAny values. If an argument were pushed without
                // raising this count, lua_pcall would take the first argument as the function to
                // call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Mixes object and bool parameters; the bools go straight to lua_pushboolean and arrive in
        /// Lua as booleans rather than through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp326(object p0, object p1, bool p2, bool p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                // Four values were pushed (two PushAny, two booleans), so nargs is 4. The function
                // sits at errFunc + 1 and the arguments at errFunc + 2 through errFunc + 5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same as Imp326 with a fifth object pushed after the two booleans, so Lua sees object,
        /// object, bool, bool, object in that order, and nargs is 5.
        /// </summary>
        public void __Gen_Delegate_Imp327(object p0, object p1, bool p2, bool p3, object p4) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls with one object argument and returns the Lua function's first result converted to
        /// System.Collections.IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp328(object p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // nresults 1 makes Lua keep exactly one result: a missing one becomes nil and
                // extras are discarded. Because pcall replaces the function and its arguments with
                // that result, it lands at errFunc + 1, the slot the function occupied.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the value at errFunc + 1 with IEnumerator as the target type.
                // The explicit cast then lets null through but throws InvalidCastException for a
                // non-null object of another type. This read must come before lua_settop, which
                // pops that slot.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // Clears the handler and the result slot together; the C# reference already taken
                // out is not affected by the pop.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four object arguments, all through PushAny, and no result. Before lua_pcall the stack
        /// holds the handler, the function and then p0 to p3 at errFunc + 2 to errFunc + 5.
        /// </summary>
        public void __Gen_Delegate_Imp329(object p0, object p1, object p2, object p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes two objects and a GarvaFen.DownloadErrorType. The enum value is pushed by
        /// PushGarvaFenDownloadErrorType, a translator member for that type, instead of PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp330(object p0, object p1, GarvaFen.DownloadErrorType p2) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushGarvaFenDownloadErrorType(L, p2);
                
                // Three pushes, so nargs is 3; nresults is 0 because the method returns nothing.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three object arguments and no result; the plainest multi-argument form of the pattern.
        /// </summary>
        public void __Gen_Delegate_Imp331(object p0, object p1, object p2) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object argument; returns the single Lua result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp332(object p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger reads errFunc + 1, where nresults 1 put the result, and it must
                // run before lua_settop removes that slot.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object followed by an int; the int goes through xlua_pushinteger rather than the
        /// translator.
        /// </summary>
        public void __Gen_Delegate_Imp333(object p0, int p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments with a long in fourth place. The long is pushed with lua_pushint64, the
        /// 64-bit LuaDLL call, rather than xlua_pushinteger, which the int parameters in this class
        /// use.
        /// </summary>
        public void __Gen_Delegate_Imp334(object p0, object p1, object p2, long p3, object p4) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushint64(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// An object and a long with no result; p0 sits at errFunc + 2 and p1 at errFunc + 3.
        /// </summary>
        public void __Gen_Delegate_Imp335(object p0, long p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments (object, object, long, object) and one result converted to
        /// GarvaFen.ALWWWDownloadDealer.
        /// </summary>
        public GarvaFen.ALWWWDownloadDealer __Gen_Delegate_Imp336(object p0, object p1, long p2, object p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                translator.PushAny(L, p3);
                
                // nargs 4 and nresults 1: after the call the function and its four arguments are
                // gone, and the one result sits at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast accepts null and throws for any non-null object that is not a
                // GarvaFen.ALWWWDownloadDealer.
                GarvaFen.ALWWWDownloadDealer __gen_ret = (GarvaFen.ALWWWDownloadDealer)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALWWWDownloadDealer));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, int and long arguments, each with its own push routine: PushAny,
        /// xlua_pushinteger and lua_pushint64, in that order.
        /// </summary>
        public void __Gen_Delegate_Imp337(object p0, int p1, long p2) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments and one result converted to GarvaFen.ALAssetBundleVersionInfo by
        /// GetObject and a cast.
        /// </summary>
        public GarvaFen.ALAssetBundleVersionInfo __Gen_Delegate_Imp338(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.ALAssetBundleVersionInfo __gen_ret = (GarvaFen.ALAssetBundleVersionInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALAssetBundleVersionInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument; the result is requested as a List of
        /// GarvaFen.ALAssetBundleVersionInfo.
        /// </summary>
        public System.Collections.Generic.List<GarvaFen.ALAssetBundleVersionInfo> __Gen_Delegate_Imp339(object p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Both typeof and the cast name the full generic type. If one changed without the
                // other, GetObject could produce a value that the cast then rejects.
                System.Collections.Generic.List<GarvaFen.ALAssetBundleVersionInfo> __gen_ret = (System.Collections.Generic.List<GarvaFen.ALAssetBundleVersionInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GarvaFen.ALAssetBundleVersionInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, long, object with no result: the long sits between two PushAny values, at
        /// errFunc + 3.
        /// </summary>
        public void __Gen_Delegate_Imp340(object p0, long p1, object p2) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six arguments, the most in this class; it follows Imp327 with one more object pushed
        /// last.
        /// </summary>
        public void __Gen_Delegate_Imp341(object p0, object p1, bool p2, bool p3, object p4, object p5) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                
                // Six pushes follow the function: errFunc + 2 to errFunc + 7 hold p0 to p5, and
                // nargs 6 must match that count.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments; returns the single result as a string read with lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp342(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The value is read before the stack is reset, since lua_settop on the next line
                // pops it.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in and one GarvaFen.ALLoadingAssetInfo out, through GetObject and a cast.
        /// </summary>
        public GarvaFen.ALLoadingAssetInfo __Gen_Delegate_Imp343(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.ALLoadingAssetInfo __gen_ret = (GarvaFen.ALLoadingAssetInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALLoadingAssetInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects and a trailing bool, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp344(object p0, object p1, object p2, bool p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Object, two ints, object, bool. Each int is pushed by xlua_pushinteger and the bool by
        /// lua_pushboolean, five values in all to match nargs 5.
        /// </summary>
        public void __Gen_Delegate_Imp345(object p0, int p1, int p2, object p3, bool p4) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects in and one GarvaFen._AALBaseAssetBundleDealer out, through GetObject and a
        /// cast.
        /// </summary>
        public GarvaFen._AALBaseAssetBundleDealer __Gen_Delegate_Imp346(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen._AALBaseAssetBundleDealer __gen_ret = (GarvaFen._AALBaseAssetBundleDealer)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBaseAssetBundleDealer));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments, so no ObjectTranslator is fetched: nothing is pushed through it, and the
        /// long result is read with lua_toint64, a LuaDLL call.
        /// </summary>
        public long __Gen_Delegate_Imp347() {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
                
                // With nargs 0 the function at errFunc + 1 is called alone, and its one kept
                // result takes that same slot. Example: on an empty stack errFunc is 1, the
                // function and then the result sit at 2, and settop(0) empties the stack again.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and long in, long out; both the argument and the result use the 64-bit LuaDLL
        /// calls, lua_pushint64 and lua_toint64.
        /// </summary>
        public long __Gen_Delegate_Imp348(object p0, long p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                long __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, two ints and a float; the float is pushed by lua_pushnumber, so Lua receives it
        /// as a number.
        /// </summary>
        public void __Gen_Delegate_Imp349(object p0, int p1, int p2, float p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects in and a UnityEngine.Object out.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp350(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast targets UnityEngine.Object, so an instance of any subclass passes,
                // while any other non-null value throws.
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument form of Imp350, with nargs 3 and the same UnityEngine.Object conversion.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp351(object p0, object p1, object p2) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in and an array of UnityEngine.Object out.
        /// </summary>
        public UnityEngine.Object[] __Gen_Delegate_Imp352(object p0) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast accepts null, a UnityEngine.Object[], or an array of a derived element
                // type through C# array covariance.
                UnityEngine.Object[] __gen_ret = (UnityEngine.Object[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four objects and a bool, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp353(object p0, object p1, object p2, object p3, bool p4) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three objects and a bool in, one GarvaFen.ALAssetBundleObj out.
        /// </summary>
        public GarvaFen.ALAssetBundleObj __Gen_Delegate_Imp354(object p0, object p1, object p2, bool p3) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.ALAssetBundleObj __gen_ret = (GarvaFen.ALAssetBundleObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALAssetBundleObj));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form returning GarvaFen.ALAssetBundleObj, without the bool of Imp354.
        /// </summary>
        public GarvaFen.ALAssetBundleObj __Gen_Delegate_Imp355(object p0, object p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.ALAssetBundleObj __gen_ret = (GarvaFen.ALAssetBundleObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALAssetBundleObj));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five object arguments, all through PushAny, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp356(object p0, object p1, object p2, object p3, object p4) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// No arguments; returns the single result as a byte array read by lua_tobytes, with no
        /// translator needed.
        /// </summary>
        public byte[] __Gen_Delegate_Imp357() {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read at errFunc + 1 before lua_settop pops it.
                byte[] __gen_ret = LuaDLL.Lua.lua_tobytes(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and float in, IEnumerator out; combines the lua_pushnumber push of Imp349 with
        /// the IEnumerator conversion of Imp328.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp358(object p0, float p1) {
            lock (luaEnv.luaEnvLock) {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The same conversion as in Imp328: GetObject, then a cast to
                // System.Collections.IEnumerator, done before the stack is cleared.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
