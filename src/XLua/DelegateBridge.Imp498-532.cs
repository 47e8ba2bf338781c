/*
 * Forwards C# delegate calls to one Lua function that this bridge refers to. Each method takes the
 * shared Lua state lock and pushes an error handler, then the function held by luaReference, then
 * its C# arguments in order, and runs a protected call. A nonzero status from lua_pcall goes to
 * luaEnv.ThrowExceptionFromError. Otherwise any single result is read from the slot where the
 * function was pushed and converted to the C# return type. On the success path every method resets
 * the stack top to its height on entry, so the shared stack does not grow across calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Calls the Lua function with an object and a Rect. Because lua_pcall is asked for zero
        /// results, anything the function returns is dropped.
        /// </summary>
        public void __Gen_Delegate_Imp498(object p0, UnityEngine.Rect p1)
        {
            // Every method here locks the same luaEnvLock because they all share one Lua state and
            // its one stack. Two threads pushing at once would interleave their arguments. The
            // lock statement releases the lock even when an exception leaves the block.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            // load_error_func pushes the error handler, and the code treats its return as that
            // handler's stack index. The function and arguments are pushed above it, so errFunc
            // anchors every later index: the function sits at errFunc + 1.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        // The referenced function must sit directly below the arguments, because lua_pcall finds
        // it at top minus argument count minus one.
        LuaDLL.Lua.lua_getref(L, luaReference);
        // PushAny chooses the Lua form from the value's runtime type, which is why parameters
        // declared as object all go through it.
        translator.PushAny(L, p0);
        translator.Push(L, p1);
        
        // The 2 must equal the number of values pushed after the function. Trace: with the stack
        // top at 4 on entry, the handler lands at 5, the function at 6 and the arguments at 7 and
        // 8, and pcall is told the handler is at 5.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
        // On failure the call's error value is left for ThrowExceptionFromError, which receives
        // errFunc - 1, the stack height before the handler was pushed.
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // Pops the handler and restores the entry height. Without this, each call would leave one
        // extra slot on the shared stack.
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Returns the script's answer as a bool. The KeyCode goes through the translator's typed
        /// Push overload, while the two objects use PushAny.
        /// </summary>
        public bool __Gen_Delegate_Imp499(object p0, object p1, UnityEngine.KeyCode p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.Push(L, p2);
        
        // Asking for exactly one result makes Lua pad with nil when the function returns nothing
        // and drop any extras. The one value replaces the function at errFunc + 1.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // lua_toboolean follows Lua truthiness: only nil and false give false, so a script that
        // returns 0 or an empty string yields true. Trace: with errFunc 1, the function sat at 2
        // and its result now sits at 2.
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        // The bool is copied out before the stack is cut back, because settop discards the slot it
        // was read from.
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments are passed in declaration order: object, Rect, object, Color, bool. The
        /// Lua side sees them as its first through fifth parameters.
        /// </summary>
        public void __Gen_Delegate_Imp500(object p0, UnityEngine.Rect p1, object p2, UnityEngine.Color p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.Push(L, p1);
        translator.PushAny(L, p2);
        // Color has its own translator pusher rather than the generic Push overload used for Rect.
        translator.PushUnityEngineColor(L, p3);
        // The bool is pushed directly with lua_pushboolean and needs no translator.
        LuaDLL.Lua.lua_pushboolean(L, p4);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Same as the five-argument Rect and Color call, with a sixth object added after the bool.
        /// </summary>
        public void __Gen_Delegate_Imp501(object p0, UnityEngine.Rect p1, object p2, UnityEngine.Color p3, bool p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.Push(L, p1);
        translator.PushAny(L, p2);
        translator.PushUnityEngineColor(L, p3);
        LuaDLL.Lua.lua_pushboolean(L, p4);
        translator.PushAny(L, p5);
        
        // The 6 counts all pushed arguments. A count of 5 here would make lua_pcall treat p0 as
        // the function to call and the real function as a stray slot.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Same stack layout as the Rect and Color variant, except the second argument is an object
        /// pushed through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp502(object p0, object p1, object p2, UnityEngine.Color p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.PushAny(L, p2);
        translator.PushUnityEngineColor(L, p3);
        LuaDLL.Lua.lua_pushboolean(L, p4);
        
        // Five pushes follow the function, matching the count of 5 with no result kept.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Six arguments with no result: three objects, a Color, a bool and a trailing object.
        /// </summary>
        public void __Gen_Delegate_Imp503(object p0, object p1, object p2, UnityEngine.Color p3, bool p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.PushAny(L, p2);
        translator.PushUnityEngineColor(L, p3);
        LuaDLL.Lua.lua_pushboolean(L, p4);
        translator.PushAny(L, p5);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Returns a bool computed by the script from two objects and a Vector2.
        /// </summary>
        public bool __Gen_Delegate_Imp504(object p0, object p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        // Vector2 has a dedicated pusher, like Color.
        translator.PushUnityEngineVector2(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // A missing return value arrives as the nil padding from pcall, which reads as false.
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both Rects go through the typed Push overload, in the order p2 then p3, after the two
        /// objects.
        /// </summary>
        public void __Gen_Delegate_Imp505(object p0, object p1, UnityEngine.Rect p2, UnityEngine.Rect p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.Push(L, p2);
        translator.Push(L, p3);
        
        // Four arguments: two objects and two Rects. Zero results are requested.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// All three arguments are objects. The single result is reduced to a bool by Lua
        /// truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp506(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.PushAny(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and two Vector2 values, in order, and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp507(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushUnityEngineVector2(L, p1);
        translator.PushUnityEngineVector2(L, p2);
        
        // Three arguments with zero results; the stack returns to its entry height on success.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        public void __Gen_Delegate_Imp508(object p0, UnityEngine.Vector2 p1, GarvaFen.EALGUIOpButtonType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushUnityEngineVector2(L, p1);
        // The enum uses its own pusher, so the script receives it the way the translator maps
        // GarvaFen.EALGUIOpButtonType.
        translator.PushGarvaFenEALGUIOpButtonType(L, p2);
        
        // Three arguments: object, Vector2 and the enum value. Zero results are requested.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Same arguments as the bool-returning Vector2 call, but no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp509(object p0, object p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.PushUnityEngineVector2(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Returns a Vector2 produced by the script from an object and a Vector2.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp510(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushUnityEngineVector2(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // The Vector2 is filled by the translator's typed Get through an out parameter reading
        // errFunc + 1. Reference-type results elsewhere in this class go through GetObject and a
        // cast instead.
        UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
        // Reading into a local first keeps the value after the stack slot is discarded.
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        public bool __Gen_Delegate_Imp511(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushUnityEngineVector2(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the script's result as an ALGUIBaseWnd.
        /// </summary>
        public GarvaFen.ALGUIBaseWnd __Gen_Delegate_Imp512(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushUnityEngineVector2(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // GetObject is told the expected type, and the result is then cast. A null result passes
        // the cast, but a non-null object of another type makes the cast throw
        // InvalidCastException.
        GarvaFen.ALGUIBaseWnd __gen_ret = (GarvaFen.ALGUIBaseWnd)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALGUIBaseWnd));
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument form of the ALGUIBaseWnd call.
        /// </summary>
        public GarvaFen.ALGUIBaseWnd __Gen_Delegate_Imp513(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        
        // One argument and one result. Trace: with errFunc 3, the function is at 4 and p0 at 5;
        // after the call the result sits at 4.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        GarvaFen.ALGUIBaseWnd __gen_ret = (GarvaFen.ALGUIBaseWnd)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALGUIBaseWnd));
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument bool call where the second argument is a KeyCode, pushed with the typed
        /// Push overload.
        /// </summary>
        public bool __Gen_Delegate_Imp514(object p0, UnityEngine.KeyCode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.Push(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Vector2 from a single object argument.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp515(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // Same out-parameter read as the two-argument Vector2 call, from the slot the function
        // occupied.
        UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Rect comes first and last here, with an object between them.
        /// </summary>
        public void __Gen_Delegate_Imp516(UnityEngine.Rect p0, object p1, UnityEngine.Rect p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.Push(L, p0);
        translator.PushAny(L, p1);
        translator.Push(L, p2);
        
        // Three arguments and no result.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes a Rect, an object and four ints.
        /// </summary>
        public void __Gen_Delegate_Imp517(UnityEngine.Rect p0, object p1, int p2, int p3, int p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.Push(L, p0);
        translator.PushAny(L, p1);
        // Each int goes through xlua_pushinteger, while the float parameters elsewhere in this
        // class use lua_pushnumber.
        LuaDLL.Lua.xlua_pushinteger(L, p2);
        LuaDLL.Lua.xlua_pushinteger(L, p3);
        LuaDLL.Lua.xlua_pushinteger(L, p4);
        LuaDLL.Lua.xlua_pushinteger(L, p5);
        
        // Six arguments in total: one Rect, one object and four integers.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Two objects followed by an int, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp518(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        LuaDLL.Lua.xlua_pushinteger(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Same shape as the Rect-and-four-ints call, but the first argument is an object pushed
        /// through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp519(object p0, object p1, int p2, int p3, int p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        LuaDLL.Lua.xlua_pushinteger(L, p2);
        LuaDLL.Lua.xlua_pushinteger(L, p3);
        LuaDLL.Lua.xlua_pushinteger(L, p4);
        LuaDLL.Lua.xlua_pushinteger(L, p5);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Two objects followed by four floats.
        /// </summary>
        public void __Gen_Delegate_Imp520(object p0, object p1, float p2, float p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        // Floats are pushed as Lua numbers with lua_pushnumber, not through the translator.
        LuaDLL.Lua.lua_pushnumber(L, p2);
        LuaDLL.Lua.lua_pushnumber(L, p3);
        LuaDLL.Lua.lua_pushnumber(L, p4);
        LuaDLL.Lua.lua_pushnumber(L, p5);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Passes an object, a Rect and four more objects, keeping no result.
        /// </summary>
        public void __Gen_Delegate_Imp521(object p0, UnityEngine.Rect p1, object p2, object p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.Push(L, p1);
        translator.PushAny(L, p2);
        translator.PushAny(L, p3);
        translator.PushAny(L, p4);
        translator.PushAny(L, p5);
        
        // Six arguments and no result; only the second uses the typed Rect overload.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// An object followed by three floats, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp522(object p0, float p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        LuaDLL.Lua.lua_pushnumber(L, p1);
        LuaDLL.Lua.lua_pushnumber(L, p2);
        LuaDLL.Lua.lua_pushnumber(L, p3);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// Returns an int computed by the script from an object and an enum value.
        /// </summary>
        public int __Gen_Delegate_Imp523(object p0, GarvaFen.EALGUIOpButtonType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushGarvaFenEALGUIOpButtonType(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // The single result is read with xlua_tointeger from errFunc + 1 before the stack is
        // restored.
        int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Vector2 for an object and an enum value.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp524(object p0, GarvaFen.EALGUIOpButtonType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushGarvaFenEALGUIOpButtonType(L, p1);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // Same out-parameter read as the other Vector2-returning calls.
        UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an ALLogLevel value and another object.
        /// </summary>
        public void __Gen_Delegate_Imp525(object p0, GarvaFen.ALLogLevel p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        // ALLogLevel has its own translator pusher, just as the button-type enum does.
        translator.PushGarvaFenALLogLevel(L, p1);
        translator.PushAny(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// The result is cast to the interface type. Any object returned by the script must
        /// implement GarvaFen._IALBaseMonoTask, or the cast throws.
        /// </summary>
        public GarvaFen._IALBaseMonoTask __Gen_Delegate_Imp526(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        
        // One argument and one result; the cast below runs only after the call has succeeded.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        GarvaFen._IALBaseMonoTask __gen_ret = (GarvaFen._IALBaseMonoTask)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._IALBaseMonoTask));
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool for an object, a float and an object, pushed in that order.
        /// </summary>
        public bool __Gen_Delegate_Imp527(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        LuaDLL.Lua.lua_pushnumber(L, p1);
        translator.PushAny(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // A nil or false result gives false; any other value gives true.
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and two ints, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp528(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        LuaDLL.Lua.xlua_pushinteger(L, p1);
        LuaDLL.Lua.xlua_pushinteger(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
        /// <summary>
        /// The int sits between the two objects, so argument order on the Lua side is object,
        /// integer, object.
        /// </summary>
        public bool __Gen_Delegate_Imp529(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        LuaDLL.Lua.xlua_pushinteger(L, p1);
        translator.PushAny(L, p2);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the script's result as a Dictionary from string to ALAssetBundleVersionInfo.
        /// </summary>
        public System.Collections.Generic.Dictionary<string,GarvaFen.ALAssetBundleVersionInfo> __Gen_Delegate_Imp530(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        // The cast does not convert anything: GetObject must return that exact dictionary type or
        // null, or the cast throws.
        System.Collections.Generic.Dictionary<string,GarvaFen.ALAssetBundleVersionInfo> __gen_ret = (System.Collections.Generic.Dictionary<string,GarvaFen.ALAssetBundleVersionInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string,GarvaFen.ALAssetBundleVersionInfo>));
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four objects in and a bool out.
        /// </summary>
        public bool __Gen_Delegate_Imp531(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        translator.PushAny(L, p2);
        translator.PushAny(L, p3);
        
        // The 4 arguments and 1 result must match the four PushAny calls above and the single read
        // below.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
        return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects, two ints, a bool and a final object, keeping no result.
        /// </summary>
        public void __Gen_Delegate_Imp532(object p0, object p1, int p2, int p3, bool p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
        ObjectTranslator translator = luaEnv.translator;
        LuaDLL.Lua.lua_getref(L, luaReference);
        translator.PushAny(L, p0);
        translator.PushAny(L, p1);
        LuaDLL.Lua.xlua_pushinteger(L, p2);
        LuaDLL.Lua.xlua_pushinteger(L, p3);
        LuaDLL.Lua.lua_pushboolean(L, p4);
        translator.PushAny(L, p5);
        
        // Six arguments of mixed kinds, each pushed by the pusher for its type. The count of 6
        // must track the six pushes above.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
        LuaDLL.Lua.lua_settop(L, errFunc-1);
            }
        }
        
    }
}
