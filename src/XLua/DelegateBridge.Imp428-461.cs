/*
 * Each method here runs one Lua function, held by the bridge as the reference luaReference, as a
 * typed C# call. Under the environment's lock, it pushes an error handler, then the function, then
 * the arguments onto the Lua stack. It makes a protected call, turns a failed call into a C#
 * exception, reads back at most one result and resets the stack to its height before the call. All
 * methods share luaEnv, its translator, luaReference and errorFuncRef. They differ only in
 * parameter count, how each argument is pushed and how the result is read. Arguments must be
 * pushed in the order the Lua function takes its parameters, and the count given to lua_pcall must
 * equal the number pushed.
 */
using System;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with an object and two Unity vectors and keeps no
        /// result. Worked stack trace with an empty stack: errFunc is 1, the function lands at 2
        /// and the three arguments at 3, 4 and 5. lua_pcall pops the function and arguments, and
        /// lua_settop(L, 0) then removes the handler, leaving the stack empty again.
        /// </summary>
        public void __Gen_Delegate_Imp428(object p0, Vector3 p1, Vector2 p2)
        {
            // The lock is held for the whole Lua run, so no other thread can interleave pushes on
            // the same state. C# locks are re-entrant, so Lua code that calls back into C# on this
            // thread can take it again.
            lock (luaEnv.luaEnvLock)
            {
                // All stack work below uses this one raw state, and every index is relative to its
                // stack.
                IntPtr L = luaEnv.rawL;
                // The error handler is pushed first and its index kept. Every later position is
                // derived from it: errFunc - 1 is the stack height before this call, and errFunc +
                // 1 holds the function and, after the call, its first result.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The callee must sit directly above the handler and below its arguments, because
                // lua_pcall finds the function just under its nargs arguments.
                LuaAPI.lua_getref(L, luaReference);
                // The first argument's static type is only object, so it goes through the
                // translator's general push.
                translator.PushAny(L, p0);
                // The vectors use their own push methods rather than PushAny; passing a struct as
                // object would box it.
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                // Three arguments and zero results are requested, so lua_pcall drops anything the
                // Lua function returns. A nonzero status means the call failed, with the function
                // at errFunc acting as the message handler.
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    // The pre-call height is passed so the error can be located relative to it. If
                    // this throws, the settop below is skipped, while the lock statement still
                    // releases the lock.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Drops the handler and restores the caller's stack height, so repeated calls do
                // not grow the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes an object and an int and returns a float. With nresults 1, Lua leaves exactly one
        /// value at errFunc + 1. It pads with nil if the function returned nothing and discards any
        /// extra returns.
        /// </summary>
        public float __Gen_Delegate_Imp429(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The int goes through the integer push rather than lua_pushnumber, so Lua
                // receives it as an integer value.
                LuaAPI.xlua_pushinteger(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result must be read before settop discards its slot. lua_tonumber gives a
                // double, narrowed here to float, and a nil or non-numeric return reads as 0. For
                // example, a Lua function that returns nothing yields 0f here rather than an
                // error.
                float result = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same shape as the first method, but the third argument is a float, which lua_pushnumber
        /// widens to a double. Nothing is returned to the caller.
        /// </summary>
        public void __Gen_Delegate_Imp430(object p0, Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes one object and converts the single Lua result to ActionMovementInfo through the
        /// translator.
        /// </summary>
        public GarvaFen.ActionMovementInfo __Gen_Delegate_Imp431(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // GetObject is told the target type. The explicit cast throws InvalidCastException
                // if it hands back a non-null object of another type. The read must precede
                // settop, which removes the slot at errFunc + 1.
                GarvaFen.ActionMovementInfo result = (GarvaFen.ActionMovementInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ActionMovementInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four arguments in the order object, object, int, object, with no result kept. If nargs
        /// differed from the four pushes, lua_pcall would treat a different stack slot as the
        /// function.
        /// </summary>
        public void __Gen_Delegate_Imp432(object p0, object p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Five arguments mixing objects, an integer and a float, each pushed by the call that
        /// matches its C# type. No result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp433(object p0, object p1, int p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // Position alone decides the parameter: Lua receives p3 as its fourth argument,
                // whichever push call placed it.
                LuaAPI.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object in and one result out, converted to _AALBaseCharacterActionState by the same
        /// GetObject-and-cast step used for the other reference results.
        /// </summary>
        public GarvaFen._AALBaseCharacterActionState __Gen_Delegate_Imp434(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen._AALBaseCharacterActionState result = (GarvaFen._AALBaseCharacterActionState)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBaseCharacterActionState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes an object and an integer, and converts the one result to ALBaseCreatureActionObj.
        /// </summary>
        public GarvaFen.ALBaseCreatureActionObj __Gen_Delegate_Imp435(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // If the Lua function returns nothing, the padded nil is what GetObject is asked
                // to convert.
                GarvaFen.ALBaseCreatureActionObj result = (GarvaFen.ALBaseCreatureActionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALBaseCreatureActionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and a float go in, and one result is converted to ALBaseCreatureActionObj,
        /// the same return type as the method above but from a different argument list.
        /// </summary>
        public GarvaFen.ALBaseCreatureActionObj __Gen_Delegate_Imp436(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                // Three arguments and one result: afterwards the result alone occupies errFunc +
                // 1, where the function used to be.
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALBaseCreatureActionObj result = (GarvaFen.ALBaseCreatureActionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALBaseCreatureActionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three objects and a float go in, and one result is converted to
        /// ALCreatureStateActionObj.
        /// </summary>
        public GarvaFen.ALCreatureStateActionObj __Gen_Delegate_Imp437(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureStateActionObj result = (GarvaFen.ALCreatureStateActionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureStateActionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects go in, and one integer comes out.
        /// </summary>
        public int __Gen_Delegate_Imp438(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // xlua_tointeger reads the integer at errFunc + 1, and this must happen before the
                // settop that removes it.
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same parameter list as the ALCreatureStateActionObj method above, but zero results are
        /// requested, so any return value is discarded.
        /// </summary>
        public void __Gen_Delegate_Imp439(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                // Four arguments; the float sits in the last slot, errFunc + 5, when lua_pcall
                // starts.
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two objects and a float, no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp440(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two objects go in, and one result is converted to ALCreatureAdditionObj.
        /// </summary>
        public GarvaFen.ALCreatureAdditionObj __Gen_Delegate_Imp441(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureAdditionObj result = (GarvaFen.ALCreatureAdditionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureAdditionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object goes in, and one result is converted to _AALBasicCreatureControl.
        /// </summary>
        public GarvaFen._AALBasicCreatureControl __Gen_Delegate_Imp442(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen._AALBasicCreatureControl result = (GarvaFen._AALBasicCreatureControl)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBasicCreatureControl));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three objects go in, and one result is converted to ALCreatureChildAdditionObj.
        /// </summary>
        public GarvaFen.ALCreatureChildAdditionObj __Gen_Delegate_Imp443(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureChildAdditionObj result = (GarvaFen.ALCreatureChildAdditionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureChildAdditionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes the same three object arguments as the method above but converts the result to
        /// ALCreatureAdditionObj. Which Lua value comes back depends only on the function behind
        /// luaReference.
        /// </summary>
        public GarvaFen.ALCreatureAdditionObj __Gen_Delegate_Imp444(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureAdditionObj result = (GarvaFen.ALCreatureAdditionObj)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureAdditionObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three objects go in, and one result is converted to a UnityEngine GameObject.
        /// </summary>
        public GameObject __Gen_Delegate_Imp445(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The value returned by GetObject is cast to GameObject before the stack is reset.
                GameObject result = (GameObject)translator.GetObject(L, errFunc + 1, typeof(GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two-argument form of the GameObject call above, with the same result handling.
        /// </summary>
        public GameObject __Gen_Delegate_Imp446(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GameObject result = (GameObject)translator.GetObject(L, errFunc + 1, typeof(GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and a float go in, and one result is converted to
        /// ALCreatureAnimationSession.
        /// </summary>
        public GarvaFen.ALCreatureAnimationSession __Gen_Delegate_Imp447(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureAnimationSession result = (GarvaFen.ALCreatureAnimationSession)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureAnimationSession));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three objects and a float go in, and one result is converted to
        /// ALCreatureMoveStateAnimationSession.
        /// </summary>
        public GarvaFen.ALCreatureMoveStateAnimationSession __Gen_Delegate_Imp448(object p0, object p1, object p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                // Four arguments occupy errFunc + 2 through errFunc + 5. The single result then
                // replaces all five slots starting at errFunc + 1.
                int error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureMoveStateAnimationSession result = (GarvaFen.ALCreatureMoveStateAnimationSession)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureMoveStateAnimationSession));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three objects go in, and one result is converted to ALCreatureActionAnimationSession.
        /// </summary>
        public GarvaFen.ALCreatureActionAnimationSession __Gen_Delegate_Imp449(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureActionAnimationSession result = (GarvaFen.ALCreatureActionAnimationSession)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureActionAnimationSession));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// An object and an integer go in, and one result is converted to
        /// ALCreatureAnimationSession. This shares its return type with the float-argument method
        /// above.
        /// </summary>
        public GarvaFen.ALCreatureAnimationSession __Gen_Delegate_Imp450(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCreatureAnimationSession result = (GarvaFen.ALCreatureAnimationSession)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALCreatureAnimationSession));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Passes an object and a CreatureActionLayer value and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp451(object p0, GarvaFen.CreatureActionLayer p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The CreatureActionLayer argument uses its own push method instead of PushAny, so
                // it is not passed as object.
                translator.PushGarvaFenCreatureActionLayer(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One object goes in, and one result is converted to ALSOBaseAnimationInfo.
        /// </summary>
        public GarvaFen.ALSOBaseAnimationInfo __Gen_Delegate_Imp452(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALSOBaseAnimationInfo result = (GarvaFen.ALSOBaseAnimationInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALSOBaseAnimationInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// An object and an ALCharacterMoveStateType value go in, and one result is converted to
        /// ALSOMoveAnimationInfo.
        /// </summary>
        public GarvaFen.ALSOMoveAnimationInfo __Gen_Delegate_Imp453(object p0, GarvaFen.ALCharacterMoveStateType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The ALCharacterMoveStateType argument is pushed with its own method, mirroring
                // the CreatureActionLayer case above.
                translator.PushGarvaFenALCharacterMoveStateType(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALSOMoveAnimationInfo result = (GarvaFen.ALSOMoveAnimationInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen.ALSOMoveAnimationInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects and a Vector3 go in, with no result kept. The vector uses the same dedicated
        /// push as in the first method.
        /// </summary>
        public void __Gen_Delegate_Imp454(object p0, object p1, Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An object and five floats go in, and one float comes out.
        /// </summary>
        public float __Gen_Delegate_Imp455(object p0, float p1, float p2, float p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                // Six arguments: the object at errFunc + 2 and the floats at errFunc + 3 through
                // errFunc + 7. Requesting one result replaces those seven slots, counted from
                // errFunc + 1, with the single return value.
                int error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Narrowing can round. A Lua result of 0.1 is a double and becomes the nearest
                // float, so the value seen in C# can differ slightly from the Lua one.
                float result = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// An object, a float and an object go in, and one integer comes out through
        /// xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp456(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushAny(L, p2);
                int error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                int result = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects, a float and an object go in, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp457(object p0, object p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                int error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two objects go in, and one result is converted to _AALBaseCharacterActionState, matching
        /// the single-argument method earlier.
        /// </summary>
        public GarvaFen._AALBaseCharacterActionState __Gen_Delegate_Imp458(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen._AALBaseCharacterActionState result = (GarvaFen._AALBaseCharacterActionState)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBaseCharacterActionState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One object goes in, and one ALCharacterActionStateType comes out.
        /// </summary>
        public GarvaFen.ALCharacterActionStateType __Gen_Delegate_Imp459(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen.ALCharacterActionStateType result;
                // This result is filled through the translator's typed Get with an out parameter
                // rather than GetObject and a cast, so no InvalidCastException path exists at this
                // line.
                translator.Get(L, errFunc + 1, out result);
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two objects go in, and one result is converted to _AALBaseInterruptState.
        /// </summary>
        public GarvaFen._AALBaseInterruptState __Gen_Delegate_Imp460(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GarvaFen._AALBaseInterruptState result = (GarvaFen._AALBaseInterruptState)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBaseInterruptState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Five arguments in the order object, object, float, object, int, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp461(object p0, object p1, float p2, object p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                // The five pushes above must stay in step with the count 5 here; adding a
                // parameter means changing both.
                int error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}
