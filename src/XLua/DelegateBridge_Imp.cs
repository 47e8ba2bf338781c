// Generated-style delegate bridges that the first commit calls but does not hold (the Imp numbers
// missing from DelegateBridge*.cs): signatures from DelegateBridge.GetDelegateByType.cs and the
// hotfix call sites.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Runs the Lua function held in luaReference with no arguments and drops anything it
        /// returns. Every step happens under luaEnv.luaEnvLock, so no other thread can push onto or
        /// pop from the shared rawL stack between the first push and the final settop. Each method
        /// below follows this same layout: the handler first, then the function, then the
        /// arguments, then lua_pcall, then any result reads, then the settop that trims the stack.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler held in errorFuncRef. The rest of the method uses
                // errFunc as that handler's stack index, so everything this call pushes lies above
                // it. Example: with 3 slots already in use, the handler lands at 4 and errFunc is
                // 4, so the function goes to 5 and the first argument to 6.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the target function at errFunc + 1. It has to follow the handler and come
                // before any argument, because lua_pcall expects the function directly below its
                // arguments.
                LuaAPI.lua_getref(L, luaReference);
                
                // Calls with 0 arguments and 0 results, and names errFunc as the message handler.
                // Lua runs that handler on a runtime error while the failing frame is still live.
                // Either way, the call pops the function, so only the handler is left above the
                // old top.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 0, errFunc);
                // A nonzero status means the Lua side failed. ThrowExceptionFromError gets errFunc
                // - 1, the stack height before the handler was pushed, and raises a managed
                // exception, so the settop below runs only on success.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Trims the stack to its height before the handler was pushed, which removes the
                // handler. Without this, every call would leave at least one slot behind on rawL.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes two doubles and returns one number. lua_pcall replaces the function and its
        /// arguments with the requested number of results, so the single result ends up where the
        /// function was. Example: errFunc 4, function 5, p0 6, p1 7; after the call the result is
        /// at 5, which is errFunc + 1.
        /// </summary>
        public double __Gen_Delegate_Imp1(double p0, double p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Arguments are pushed in parameter order, so p0 is the Lua function's first
                // argument and p1 its second. Swapping these two lines would swap them in Lua.
                LuaAPI.lua_pushnumber(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                // Asks for exactly 1 result. Lua pads with nil when the function returns nothing
                // and drops any extra values, so exactly one value is at errFunc + 1 afterwards.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber yields 0 for a value that is neither a number nor a numeric string.
                // A function that returns nothing therefore comes back as 0.0 rather than raising
                // an error. The read must come before settop, which discards the slot.
                double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
                // Removes the handler and the result together. With errFunc 4 the stack drops back
                // to 3, the height it had on entry.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one int and returns one int. The function is at errFunc + 1 and p0 at errFunc +
        /// 2; after the call the result replaces the function at errFunc + 1.
        /// </summary>
        public int __Gen_Delegate_Imp2(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                // One argument and one result; the nargs value has to match the single push above,
                // or lua_pcall would take the wrong slot as the function.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read before settop, since settop discards the result slot.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with no arguments and returns the single result as a string. The value is read
        /// with lua_tostring from errFunc + 1, where the padded or truncated result sits.
        /// </summary>
        public string __Gen_Delegate_Imp3()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Must run before settop, because after trimming, errFunc + 1 no longer holds the
                // result.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls with no arguments and converts the single result into a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp4()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator converts the result slot with GameObject as the target type, and
                // then the C# cast is applied. The cast lets null through, but throws
                // InvalidCastException if GetObject hands back an object of another type.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same flow as the GameObject reader, but asks GetObject for typeof(object). The caller
        /// therefore receives whatever the translator yields for an untyped target, and the cast
        /// changes nothing.
        /// </summary>
        public object __Gen_Delegate_Imp5()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                object __gen_ret = (object)translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one value of static type object and asks for no result. Anything the Lua function
        /// returns is dropped by lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp6(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The parameter is typed object, so it goes through translator.PushAny instead of
                // a push tied to one compile-time type.
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one int through xlua_pushinteger and discards any result. It is the int
        /// counterpart of the double and bool single-argument bridges below.
        /// </summary>
        public void __Gen_Delegate_Imp7(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one bool as a Lua boolean and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp8(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // lua_pushboolean pushes a real Lua boolean, not a number. In Lua, false is the
                // only falsy value of the two that this can push, so Lua code tests it directly.
                LuaAPI.lua_pushboolean(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one string through lua_pushstring and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp9(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushstring(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one double as a Lua number and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp10(double p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one float and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp11(float p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The float is widened to a double-precision Lua number. Widening is exact, so
                // 0.1f arrives in Lua as 0.100000001490116..., not 0.1, and a Lua comparison with
                // the literal 0.1 is false.
                LuaAPI.lua_pushnumber(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one UnityEngine.Vector2 and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp12(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Uses the translator's push made for this struct instead of the general Push, so
                // the Vector2 parameter needs no conversion to object on the way in.
                translator.PushUnityEngineVector2(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one GameObject through the general translator.Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp13(UnityEngine.GameObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one int and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp14(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean treats only nil and false as false. A function that returns
                // nothing therefore gives false, while a returned 0 or empty string gives true,
                // unlike C-style truth.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two ints and returns one int. The arguments sit at errFunc + 2 and errFunc + 3;
        /// after the call the single result is at errFunc + 1.
        /// </summary>
        public int __Gen_Delegate_Imp15(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // nargs 2 has to match the two pushes above. Asking for 1 result guarantees that
                // errFunc + 1 holds a value, padded with nil if needed.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one UnityEngine.Object through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp16(UnityEngine.Object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one InitializationStatus and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp17(GooglePlayGames.BasicApi.Nearby.InitializationStatus p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Uses the translator's push dedicated to this type rather than the general Push.
                translator.PushGooglePlayGamesBasicApiNearbyInitializationStatus(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an Invitation and a bool, in that order, and discards any result. The Invitation
        /// goes through the general Push and the bool becomes a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp18(GooglePlayGames.BasicApi.Multiplayer.Invitation p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                // nargs 2 covers the two pushes above. With 0 results, the only slot left above
                // the old top is the handler, which settop removes.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a TurnBasedMatch and a bool, in that order, and discards any result. Its stack
        /// handling is the same as the Invitation and bool bridge.
        /// </summary>
        public void __Gen_Delegate_Imp19(GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an ALGUIBaseWnd and a Vector2 and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp20(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // The window goes through the general Push and the vector through its dedicated
                // push. Push order fixes the Lua argument order: window first, vector second.
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Only nil and false read as false, so a Lua function that returns nothing yields
                // false here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same argument types as the previous bridge, but asks for 0 results. Whatever
        /// the Lua function returns is dropped by lua_pcall, and nothing is read before settop.
        /// </summary>
        public void __Gen_Delegate_Imp21(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an ALGUIBaseWnd and a bool, in that order, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp22(GarvaFen.ALGUIBaseWnd p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one ALGUIBaseWnd through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp23(GarvaFen.ALGUIBaseWnd p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes two ints and discards any result. It is the void counterpart of the two-int
        /// bridge above.
        /// </summary>
        public void __Gen_Delegate_Imp24(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an ALGUIBaseScrollBar and a float and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp25(GarvaFen.ALGUIBaseScrollBar p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // As in the single-float bridge, the float is widened exactly to a
                // double-precision Lua number, so Lua sees the float's binary value, not a rounded
                // decimal.
                LuaAPI.lua_pushnumber(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes p0 as a string and takes two results back. The first is returned as bytes and the
        /// second is written back into the ref parameter.
        /// </summary>
        public byte[] __Gen_Delegate_Imp26(ref string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushstring(L, p0);
                
                // Asks for 2 results. Lua places the first return value at errFunc + 1 and the
                // second at errFunc + 2. Example: errFunc 4 puts the function at 5 and p0 at 6;
                // afterwards the first result is at 5 and the second at 6. A Lua function that
                // returns only one value gets nil padded in as the second.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Overwrites the caller's string with the second result. This happens on every
                // successful call, so with only one value returned, p0 takes whatever lua_tostring
                // yields for the padded nil.
                p0 = LuaAPI.lua_tostring(L, errFunc + 2);
                // Reads the first result as bytes. Both reads come before settop, which discards
                // both result slots.
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an IntPtr and returns one int.
        /// </summary>
        public int __Gen_Delegate_Imp27(System.IntPtr p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // lua_pushlightuserdata pushes the pointer value itself as light userdata. Lua
                // neither owns nor collects what it points to, so that memory has to outlive any
                // Lua-side use of the value.
                LuaAPI.lua_pushlightuserdata(L, p0);
                
                // One argument and one result; the result replaces the function at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an IntPtr as light userdata and an int, and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp28(System.IntPtr p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushlightuserdata(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Only nil and false read as false. A missing return value is padded to nil and so
                // yields false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an IntPtr, an int and an object, and returns one converted result.
        /// </summary>
        public object __Gen_Delegate_Imp29(System.IntPtr p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushlightuserdata(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The third argument has static type object, so it goes through PushAny. The
                // pointer and the int precede it, which makes them the first two Lua arguments.
                translator.PushAny(L, p2);
                
                // nargs 3 matches the three pushes. The single result lands at errFunc + 1 and is
                // read before settop discards it.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                object __gen_ret = (object)translator.GetObject(L, errFunc + 1, typeof(object));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one IAsyncResult through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp30(System.IAsyncResult p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a bool and then a string, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp32(bool p0, string p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                LuaAPI.lua_pushstring(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a CommonStatusCodes and a PlayerStats, in that order, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp33(GooglePlayGames.BasicApi.CommonStatusCodes p0, GooglePlayGames.BasicApi.PlayerStats p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The status uses the push dedicated to its type, while the PlayerStats goes
                // through the general Push. Together they give the two arguments that nargs 2
                // expects.
                translator.PushGooglePlayGamesBasicApiCommonStatusCodes(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an IUserProfile array and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp34(UnityEngine.SocialPlatforms.IUserProfile[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The whole array is pushed as one value, not spread into separate arguments,
                // which is why lua_pcall is told 1 argument.
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an Achievement array as a single Lua argument and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp35(GooglePlayGames.BasicApi.Achievement[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one UIStatus through its dedicated push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp36(GooglePlayGames.BasicApi.UIStatus p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiUIStatus(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one LeaderboardScoreData through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp37(GooglePlayGames.BasicApi.LeaderboardScoreData p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a ResponseStatus and a list of IEvent, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp38(GooglePlayGames.BasicApi.ResponseStatus p0, System.Collections.Generic.List<GooglePlayGames.BasicApi.Events.IEvent> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, p0);
                // The list is pushed as one value, so nargs stays 2: the status and the list.
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a ResponseStatus and a single IEvent, and discards any result. It is the
        /// one-event counterpart of the list bridge above.
        /// </summary>
        public void __Gen_Delegate_Imp39(GooglePlayGames.BasicApi.ResponseStatus p0, GooglePlayGames.BasicApi.Events.IEvent p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an Invitation array as a single Lua argument and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp40(GooglePlayGames.BasicApi.Multiplayer.Invitation[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one GameObject through the general Push and discards any result. Its body matches
        /// the earlier single-GameObject bridge line for line.
        /// </summary>
        public void __Gen_Delegate_Imp79(UnityEngine.GameObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an IEntity, an int and an IComponent, in that order, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp83(Entitas.IEntity p0, int p1, Entitas.IComponent p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                
                // nargs 3 has to equal the three pushes above, which occupy errFunc + 2 through
                // errFunc + 4.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an IEntity, an int and two IComponent values, and discards any result. The two
        /// components reach Lua as the third and fourth arguments, in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp84(Entitas.IEntity p0, int p1, Entitas.IComponent p2, Entitas.IComponent p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                
                // nargs 4 covers all four pushes. Example: errFunc 4 puts the function at 5 and
                // the arguments at 6 through 9; after the call only the handler remains above the
                // old top.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one IEntity through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp85(Entitas.IEntity p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an IContext and then an IEntity, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp86(Entitas.IContext p0, Entitas.IEntity p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an IContext and then an IGroup, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp87(Entitas.IContext p0, Entitas.IGroup p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one _ATALObjResObj over GameObject through the general Push and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp92(GarvaFen._ATALObjResObj<UnityEngine.GameObject> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls with no arguments and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp93()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Nil and false read as false, so a Lua function that returns nothing makes this
                // bridge return false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a byte array through the general Push as a single argument and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp95(byte[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one BattleRecord through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp96(SLGBattle.BattleRecord p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one GroundMapRefObj through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp100(GroundMapRefObj p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one GroundMapObjectRef through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp101(SLGGame.GroundMapObjectRef p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one PlayerBaseInfo through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp102(SLGGame.PlayerBaseInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one _ATALObjResObj over SOGrandMap and discards any result. It differs from the
        /// GameObject version only in the type argument.
        /// </summary>
        public void __Gen_Delegate_Imp103(GarvaFen._ATALObjResObj<SOGrandMap> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one _ATALObjResObj over SoMap through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp104(GarvaFen._ATALObjResObj<SoMap> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one _ATALObjResObj over Sprite through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp105(GarvaFen._ATALObjResObj<UnityEngine.Sprite> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one _ATALObjResObj over Texture through the general Push and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp106(GarvaFen._ATALObjResObj<UnityEngine.Texture> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a GUIWndArenaRewardPreviewGridItem and an int, in that order, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp119(SLGGame.GUIWndArenaRewardPreviewGridItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a GUIWndArenaRewardPreviewGridItem and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp120(SLGGame.GUIWndArenaRewardPreviewGridItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A missing or nil return is false, and any value other than nil or false is true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one WCGPGUIWndSDKLoginGridItem and returns the result's Lua truthiness, read from
        /// errFunc + 1 before settop.
        /// </summary>
        public bool __Gen_Delegate_Imp216(WCGPGUIWndSDKLoginGridItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one WCGPGUIWndSDKLoginGridItem and discards any result. It is the void
        /// counterpart of the bridge above.
        /// </summary>
        public void __Gen_Delegate_Imp217(WCGPGUIWndSDKLoginGridItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a WCGPGUIWndAcountGridItem and an int, in that order, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp218(SLGGame.WCGPGUIWndAcountGridItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a GUIWndPlayerTalentBonusItem and an int, in that order, and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp225(SLGGame.GUIWndPlayerTalentBonusItem p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one GUIWndPlayerTalentBonusItem and returns the result's Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp226(SLGGame.GUIWndPlayerTalentBonusItem p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read before settop. Only nil and false produce false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a bool and discards any result.
        /// </summary>
        public void __Gen_Delegate_Imp410(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The first parameter has static type object, so it goes through PushAny. The bool
                // follows it as a Lua boolean, making it the second Lua argument.
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
