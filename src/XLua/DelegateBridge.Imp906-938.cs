#pragma warning disable 414

using System;
using System.Collections.Generic;
using XLua;
using XLua.LuaDLL;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object and a float and returns its result as
        /// SLGGame.SLGVector; its step order is the template every later method follows.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp906(object p0, float p1)
        {
            // Every use of the shared raw state goes through luaEnvLock, so two threads calling
            // bridges on the same environment cannot interleave pushes and pops on one Lua stack.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                // Example: with 4 values on the stack on entry, the handler goes to index 5 and
                // errFunc is 5. The function then goes to 6, p0 to 7 and p1 to 8. errFunc is also
                // passed to lua_pcall as the message handler index.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				// The function must sit directly above the handler, because its slot, errFunc + 1,
				// is where the result is read after the call.
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The float is widened to a Lua number, a double in the standard build, so p1
                // reaches Lua without loss.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                
                // With two arguments and one requested result, a successful call pops the function
                // and both arguments and leaves exactly one value at errFunc + 1 (6 in the
                // example). Lua pads with nil if the function returns nothing and drops any extra
                // return values.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the Lua function raised an error. The argument errFunc -
                // 1 is the stack top from before the handler was pushed, the same level the
                // success path trims to below.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is converted while it is still on the stack; converting it after
                // lua_settop would read a slot that no longer belongs to this call.
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                // Setting the top to errFunc - 1 (4 in the example) removes both the result and
                // the handler, so the caller sees the stack exactly as it was on entry.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument variant: the map position is pushed through the translator's dedicated
        /// DLMapPos pusher rather than PushAny, and the result is read back as SLGVector.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp907(SLGGame.DLMapPos p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                
                
                // nargs is 1. With the handler at h, the function is at h + 1 and p0 at h + 2, and
                // after the call the single result takes the function's place at h + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments, two objects and then a float, which reach Lua as its first, second and
        /// third parameters in that order.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp908(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                // The count 3 must match the three pushes above. With a smaller count, Lua would
                // take an argument slot as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two map positions and a float and returns an SLGVector; the argument shape matches
        /// __Gen_Delegate_Imp908 but with typed positions in place of the objects.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp909(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                // Stack order alone binds the arguments to the Lua parameters, so swapping these
                // two pushes would silently swap which position the Lua function sees first.
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixed variant: an untyped object first, a map position second and a float last, pushed
        /// in that order with the pusher matching each declared type.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp910(object p0, SLGGame.DLMapPos p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                // Three pushes follow the function, so nargs is 3. The handler index passed here
                // is the same slot later used to compute the result index and the restore level.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float instead of a vector; the arguments are a map position followed by an
        /// object.
        /// </summary>
        public float __Gen_Delegate_Imp911(SLGGame.DLMapPos p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber yields a double, narrowed here to float. A numeric string result is
                // converted, while nil, a table or any other non-number reads as 0 without raising
                // an error.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a UnityEngine.Vector3 and an object and returns a float; the vector goes through
        /// its own typed pusher.
        /// </summary>
        public float __Gen_Delegate_Imp912(UnityEngine.Vector3 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                // p0 is a by-value struct parameter, so nothing the Lua function does with what it
                // receives can change the caller's variable.
                translator.PushUnityEngineVector3(L, p0);
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Same float narrowing as __Gen_Delegate_Imp911: a nil result gives 0, so callers
                // cannot tell a missing return value from a real zero.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument order is the reverse of __Gen_Delegate_Imp911: the object comes first and the
        /// position second. Both push and read steps otherwise match that method.
        /// </summary>
        public float __Gen_Delegate_Imp913(object p0, SLGGame.DLMapPos p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is copied into a local before lua_settop, because the value at
                // errFunc + 1 is discarded by that call.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped objects in, one SLGVector out.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp914(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny accepts a plain object, so how each argument appears in Lua is decided
                // by the translator, not by the parameter type declared here.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two map positions and then an object, returning an SLGVector; it is the SLGVector
        /// counterpart of __Gen_Delegate_Imp936.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp915(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                translator.PushAny(L, p2);
                
                
                // Every argument pushed since the function counts toward nargs; here that is two
                // positions plus one object, 3 in all.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects followed by a map position; the position comes last, unlike in
        /// __Gen_Delegate_Imp915.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp916(object p0, object p1, SLGGame.DLMapPos p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameDLMapPos(L, p2);
                
                
                // Example: with the handler at 10, the function is at 11 and the arguments at 12,
                // 13 and 14. The result ends up at 11, and the top is set back to 9.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A position, an object, then another position, so the typed and untyped pushers alternate
        /// in exactly the order of the parameters.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp917(SLGGame.DLMapPos p0, object p1, SLGGame.DLMapPos p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameDLMapPos(L, p2);
                
                
                // If the Lua function errors, the status is nonzero and the conversion and return
                // below are reached only if ThrowExceptionFromError returns.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// All three arguments are map positions, each pushed through the same typed pusher.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp918(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1, SLGGame.DLMapPos p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                translator.PushSLGGameDLMapPos(L, p2);
                
                
                // Three positions follow the function, so nargs is 3, and the one result again
                // replaces the function at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The widest signature here: six floats in, one SLGVector out.
        /// </summary>
        public SLGGame.SLGVector __Gen_Delegate_Imp919(float p0, float p1, float p2, float p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                // p0 to p5 are pushed in parameter order. With the handler at h, they occupy h + 2
                // to h + 7 above the function at h + 1.
                LuaDLL.Lua.lua_pushnumber(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                LuaDLL.Lua.lua_pushnumber(L, p4);
                LuaDLL.Lua.lua_pushnumber(L, p5);
                
                
                // nargs 6 consumes the function and all six numbers, seven slots in total, and
                // leaves one result at h + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGVector __gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three objects in, a float out; the argument shape matches __Gen_Delegate_Imp914 and the
        /// result reading matches __Gen_Delegate_Imp911.
        /// </summary>
        public float __Gen_Delegate_Imp920(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // As in the other float returns, a non-numeric result reads as 0 rather than
                // raising an error.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a map position instead of taking one, and the result is read through the
        /// out-parameter form of Get.
        /// </summary>
        public SLGGame.DLMapPos __Gen_Delegate_Imp921(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get writes the result straight into the local declared on the same line. The out
                // parameter guarantees the local is assigned before the return.
                SLGGame.DLMapPos __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a float and returns a UnityEngine.Vector3, read with the same
        /// out-parameter Get pattern as __Gen_Delegate_Imp921.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp922(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // No cast is needed here: the Get overload is chosen by the out parameter's type,
                // Vector3, unlike the GetObject calls that take a Type and return object.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result converted to a generic list of SLGVector; one object argument is
        /// pushed through PushAny.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.SLGVector> __Gen_Delegate_Imp923(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested Type tells GetObject which conversion to use, and the cast only
                // narrows the returned object to the declared list type.
                System.Collections.Generic.List<SLGGame.SLGVector> __gen_ret = (System.Collections.Generic.List<SLGGame.SLGVector>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.SLGVector>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a GarvaFen.EALGUIOpButtonType and returns an SLGGame.MouseOrTouch.
        /// </summary>
        public SLGGame.MouseOrTouch __Gen_Delegate_Imp924(object p0, GarvaFen.EALGUIOpButtonType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The button type has its own typed pusher, like DLMapPos and Vector3, while p0
                // still goes through PushAny.
                translator.PushGarvaFenEALGUIOpButtonType(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.MouseOrTouch __gen_ret = (SLGGame.MouseOrTouch)translator.GetObject(L, errFunc + 1, typeof(SLGGame.MouseOrTouch));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool computed by the Lua function from an object and a Vector3.
        /// </summary>
        public bool __Gen_Delegate_Imp925(object p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so a
                // returned 0 counts as true, and a Lua function that returns nothing gives false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns an SLGGame.WCGVector; it is the only method here with an
        /// empty parameter list.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp926()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                
                
                // nargs is 0, so only the function sits above the handler. Its result still lands
                // at errFunc + 1, the same index as in the variants that take arguments.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, a WCGVector out; it is the WCGVector variant of the single-argument call.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp927(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                // One pushed argument gives nargs 1. The handler index and the settop level are
                // computed as in every other method.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, a WCGVector out.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp928(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                
                // Two pushes after the function make nargs 2. A third push without updating this
                // count would shift the function slot the call uses.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and a map position, in that order, returning a WCGVector.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp929(object p0, SLGGame.DLMapPos p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                
                
                // The handler at errFunc stays below the call frame throughout, so a Lua error is
                // routed to it before lua_pcall returns a nonzero status.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp906: an object and a float.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp930(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // p1 is widened to a Lua number on the way in, so a float value reaches Lua
                // without loss.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp907: a single map position.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp931(SLGGame.DLMapPos p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                // The typed pusher is used because the parameter is declared as DLMapPos; the
                // object parameters in the other methods go through PushAny instead.
                translator.PushSLGGameDLMapPos(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp908: two objects and then a float.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp932(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                // The arguments arrive in Lua in push order, p0 first, so the Lua function's
                // parameter list must follow that order.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp909: two positions and then a float.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp933(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                // With the handler at h, the function sits at h + 1 and p0, p1 and p2 at h + 2, h
                // + 3 and h + 4, so the count 3 lets Lua find the function at h + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp910: an object, a position and a float.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp934(object p0, SLGGame.DLMapPos p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read with GetObject and the WCGVector type, then cast to that
                // type, exactly as in the other WCGVector returns.
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp914: three untyped objects.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp935(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                // Trimming to errFunc - 1 also removes the handler, so repeated calls through this
                // bridge do not grow the stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp915: two positions and then an object.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp936(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                translator.PushAny(L, p2);
                
                
                // The status is checked before the result is touched, since a failed call leaves
                // an error value rather than a WCGVector on the stack.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp916: two objects and then a position.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp937(object p0, object p1, SLGGame.DLMapPos p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameDLMapPos(L, p2);
                
                
                // Three values follow the function, matching nargs 3; the one requested result
                // replaces the function slot.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The WCGVector counterpart of __Gen_Delegate_Imp917: a position, an object and a
        /// position.
        /// </summary>
        public SLGGame.WCGVector __Gen_Delegate_Imp938(SLGGame.DLMapPos p0, object p1, SLGGame.DLMapPos p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameDLMapPos(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is converted before the stack is trimmed and returned after, the
                // order every method here keeps.
                SLGGame.WCGVector __gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
                // Removes the result and the handler, restoring the top to its value before the
                // call, the same level the error path is given.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
