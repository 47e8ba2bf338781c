#pragma warning disable 0618
using UnityEngine;
using XLua;
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object, a Vector2 and an object, and returns its single
        /// result read as a Lua boolean. If the function returns nothing, the padded nil reads as
        /// false, and any value other than nil or false reads as true.
        /// </summary>
        public bool __Gen_Delegate_Imp1713(object p0, UnityEngine.Vector2 p1, object p2)
        {
            // Holds lua_pcall's status code; zero means the call finished without a Lua error.
            int __gen_error = 0;
            // Holding the environment lock for the whole call stops other threads from pushing
            // onto or popping the shared Lua stack between these steps. Such changes would shift
            // every index computed from __gen_top.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // The error handler sits at the returned index. For example, with 5 values already
                // on the stack it lands at 6, so __gen_top is 6, the function goes to 7 and the
                // three arguments to 8 through 10.
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function this bridge refers to. It must sit below its arguments,
                // because lua_pcall finds the callee just under the last nargs values.
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushAny(L, p2);

                // Passes 3 arguments, asks for exactly 1 result and names the handler slot, so a
                // runtime error goes through the handler. Lua pads a missing result with nil and
                // drops extra results, which keeps the result slot fixed.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, __gen_top);
                // On failure the handler's output is on the stack and there is no result. The
                // environment gets __gen_top - 1, the height before this call pushed anything, so
                // it can restore the stack while raising the exception.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // The call replaced the function and its arguments with the result, so the result
                // sits in the slot right above the handler: 7 in the example above.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, __gen_top + 1);
                // Removes the result and the error handler together, returning the stack to its
                // height before the call (5 in the example). The value was already copied into a
                // C# bool, so nothing is lost.
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with four arguments and expects no result. After a successful
        /// call, only the error handler remains above the original stack height.
        /// </summary>
        public void __Gen_Delegate_Imp1714(object p0, float p1, object p2, object p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The float widens to a double and reaches Lua as a plain number, not an integer,
                // unlike the int parameters pushed elsewhere in this class.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);

                // Four arguments and zero results: lua_pcall itself discards anything the Lua
                // function returns.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // The handler pushed earlier must be removed even when there are no results;
                // otherwise each call would leave one extra value on the stack.
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its result, converted by the
        /// translator to IFlatbufferObject.
        /// </summary>
        public Google.FlatBuffers.IFlatbufferObject __Gen_Delegate_Imp1715(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // Reads slot __gen_top + 1, the one result requested from lua_pcall. It asks the
                // translator for this interface type and casts the answer.
                Google.FlatBuffers.IFlatbufferObject __gen_ret = (Google.FlatBuffers.IFlatbufferObject)translator.GetObject(L, __gen_top + 1, typeof(Google.FlatBuffers.IFlatbufferObject));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument, one-result shape as the previous method, but the result is converted
        /// to MarchingPathMono.
        /// </summary>
        public SLGGame.MarchingPathMono __Gen_Delegate_Imp1716(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // The conversion must happen before lua_settop below, because resetting the stack
                // pops the slot it reads from.
                SLGGame.MarchingPathMono __gen_ret = (SLGGame.MarchingPathMono)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.MarchingPathMono));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, a Vector3, a MarchingPathType value and another object, and expects no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1717(object p0, UnityEngine.Vector3 p1, SLGGame.MarchingPathType p2, object p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The Vector3 and the enum each use a translator push written for their type, not
                // PushAny.
                translator.PushUnityEngineVector3(L, p1);
                translator.PushSLGGameMarchingPathType(L, p2);
                translator.PushAny(L, p3);

                // Four pushes follow the function, matching nargs 4. A different count would make
                // lua_pcall treat the wrong slot as the callee.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Returns four values from one Lua call. Lua's first result becomes the return value, and
        /// its second, third and fourth fill the out parameters p3, p4 and p5, in that order.
        /// </summary>
        public BRIDAVEXAnimDirection __Gen_Delegate_Imp1718(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, out bool p3, out BRIDAVEXAnimDirection p4, out float p5)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);

                // Requests 4 results, which land in consecutive slots __gen_top + 1 through
                // __gen_top + 4. With __gen_top at 6, they occupy 7, 8, 9 and 10.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 4, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // Out parameters are read by offset from __gen_top, so Lua's second result maps to
                // p3, not its first. A nil padded in for a short return reads as false here.
                p3 = LuaDLL.Lua.lua_toboolean(L, __gen_top + 2);
                translator.Get(L, __gen_top + 3, out p4);
                // lua_tonumber yields a double, which is narrowed to float; a nil or non-numeric
                // fourth result reads as 0.
                p5 = (float)LuaDLL.Lua.lua_tonumber(L, __gen_top + 4);
                // The return value is read last, from the first result slot. All four reads come
                // before lua_settop, which pops them.
                BRIDAVEXAnimDirection __gen_ret;translator.Get(L, __gen_top + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, two ints and a MarchFightResultEnum value, with no result expected.
        /// </summary>
        public void __Gen_Delegate_Imp1719(object p0, int p1, int p2, SLGGame.MarchFightResultEnum p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Both ints go through xlua_pushinteger, so Lua receives them as integers rather
                // than floating-point numbers.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushSLGGameMarchFightResultEnum(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with five arguments, two of them enum values, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1720(object p0, bool p1, BRIDAVEXAnimDirection p2, SLGGame.MarchingPathType p3, object p4)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // A C# bool maps directly onto a Lua boolean, so Lua sees true or false, never a
                // number.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushBRIDAVEXAnimDirection(L, p2);
                translator.PushSLGGameMarchingPathType(L, p3);
                translator.PushAny(L, p4);

                // Five values were pushed after the function, matching nargs 5: the object, the
                // bool, both enums and the last object.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Like the previous method, but the last argument is a Vector3 in place of the path type
        /// and trailing object.
        /// </summary>
        public void __Gen_Delegate_Imp1721(object p0, bool p1, BRIDAVEXAnimDirection p2, UnityEngine.Vector3 p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushBRIDAVEXAnimDirection(L, p2);
                translator.PushUnityEngineVector3(L, p3);

                // Four arguments and no results, so the stack reset below is the only cleanup
                // needed after success.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, a BRIDAVEXAppLoginPlatformType value and a bool, with no result
        /// expected.
        /// </summary>
        public void __Gen_Delegate_Imp1722(object p0, BRIDAVEXAppLoginPlatformType p1, bool p2)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushBRIDAVEXAppLoginPlatformType(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);

                // nargs 3 counts the object, the enum and the bool, in push order.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Two-argument form of the previous method, without the bool.
        /// </summary>
        public void __Gen_Delegate_Imp1723(object p0, BRIDAVEXAppLoginPlatformType p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushBRIDAVEXAppLoginPlatformType(L, p1);

                // nargs 2 matches the object and the enum pushed above.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns the result converted to
        /// GUIWndSubAppSwitch.
        /// </summary>
        public SLGGame.GUIWndSubAppSwitch __Gen_Delegate_Imp1724(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // Reads the single requested result directly above the handler slot, before the
                // stack is reset.
                SLGGame.GUIWndSubAppSwitch __gen_ret = (SLGGame.GUIWndSubAppSwitch)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndSubAppSwitch));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument and one result, converted to GUIWndActivityAltarRewardItem through the
        /// translator.
        /// </summary>
        public SLGGame.GUIWndActivityAltarRewardItem __Gen_Delegate_Imp1725(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // As in the other single-result methods, the read must come before lua_settop pops
                // the slot.
                SLGGame.GUIWndActivityAltarRewardItem __gen_ret = (SLGGame.GUIWndActivityAltarRewardItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndActivityAltarRewardItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an ActivityRewardDoc, another object and an int; nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1726(object p0, SLGGame.RefData.ActivityRewardDoc p1, object p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The document argument goes through translator.Push, unlike the object parameters
                // on either side of it, which use PushAny.
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                // Four values follow the function: the two objects, the document and the int.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Calls with one object and returns the result as GUIWndBackpackItem.
        /// </summary>
        public SLGGame.GUIWndBackpackItem __Gen_Delegate_Imp1727(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndBackpackItem __gen_ret = (SLGGame.GUIWndBackpackItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndBackpackItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns the single result as GUIWndActivityExchangeItem.
        /// </summary>
        public SLGGame.GUIWndActivityExchangeItem __Gen_Delegate_Imp1728(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                // Two arguments in, one result out. With __gen_top at 6, the arguments sit at 8
                // and 9 before the call and the result at 7 after it.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndActivityExchangeItem __gen_ret = (SLGGame.GUIWndActivityExchangeItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndActivityExchangeItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an ActivityExchangeListDoc and two ints, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1729(object p0, SLGGame.RefData.ActivityExchangeListDoc p1, int p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // The two ints are pushed as Lua integers, after the document, so Lua sees them as
                // its third and fourth parameters.
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Two objects in; the single result is converted to GUIWndActivityItem.
        /// </summary>
        public SLGGame.GUIWndActivityItem __Gen_Delegate_Imp1730(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndActivityItem __gen_ret = (SLGGame.GUIWndActivityItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndActivityItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in; the result is converted to GUIWndSubActivityIntegralItem.
        /// </summary>
        public SLGGame.GUIWndSubActivityIntegralItem __Gen_Delegate_Imp1731(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndSubActivityIntegralItem __gen_ret = (SLGGame.GUIWndSubActivityIntegralItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndSubActivityIntegralItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in; the result is converted to GUIWndSubActivityLeaderBoardItem.
        /// </summary>
        public SLGGame.GUIWndSubActivityLeaderBoardItem __Gen_Delegate_Imp1732(object p0)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndSubActivityLeaderBoardItem __gen_ret = (SLGGame.GUIWndSubActivityLeaderBoardItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndSubActivityLeaderBoardItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to GUIWndActivityRankingItem.
        /// </summary>
        public SLGGame.GUIWndActivityRankingItem __Gen_Delegate_Imp1733(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndActivityRankingItem __gen_ret = (SLGGame.GUIWndActivityRankingItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndActivityRankingItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument shape as the ActivityExchangeListDoc method above, with an
        /// ActivityRewardDoc as the document.
        /// </summary>
        public void __Gen_Delegate_Imp1734(object p0, SLGGame.RefData.ActivityRewardDoc p1, int p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, an ActivityPubTaskDoc and two ints; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1735(object p0, SLGGame.RefData.ActivityPubTaskDoc p1, int p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes an object and an EnumSource value, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1736(object p0, SLGGame.RefData.EnumSource p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The enum value uses its own translator push method, not PushAny.
                translator.PushSLGGameRefDataEnumSource(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to GUIWndActivityShopItem.
        /// </summary>
        public SLGGame.GUIWndActivityShopItem __Gen_Delegate_Imp1737(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndActivityShopItem __gen_ret = (SLGGame.GUIWndActivityShopItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndActivityShopItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects, an optional StructCommonResource and an int, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1738(object p0, object p1, System.Nullable<SLGGame.RefData.StructCommonResource> p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // PushAny takes an object, so the Nullable is boxed first. With no value it boxes
                // to null; with a value it boxes to the StructCommonResource itself, not to a
                // Nullable wrapper.
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Five arguments: an object, a FestivalShopDoc, an int, an optional StructCommonResource
        /// and another int; nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp1739(object p0, SLGGame.RefData.FestivalShopDoc p1, int p2, System.Nullable<SLGGame.RefData.StructCommonResource> p3, int p4)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                // As in the previous method, the optional struct is boxed for PushAny, giving null
                // when it has no value.
                translator.PushAny(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);

                // nargs 5 covers the object, the document, both ints and the optional struct.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes seven arguments, two of them bools, the longest argument list here; no result is
        /// read.
        /// </summary>
        public void __Gen_Delegate_Imp1740(object p0, bool p1, object p2, object p3, object p4, bool p5, object p6)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                translator.PushAny(L, p6);

                // Seven values follow the function, so the callee sits at __gen_top + 1 and its
                // arguments at __gen_top + 2 through __gen_top + 8.
                __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to GUIWndArenaRankGridItem.
        /// </summary>
        public SLGGame.GUIWndArenaRankGridItem __Gen_Delegate_Imp1741(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndArenaRankGridItem __gen_ret = (SLGGame.GUIWndArenaRankGridItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndArenaRankGridItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to GUIWndArenaRecordGridItem.
        /// </summary>
        public SLGGame.GUIWndArenaRecordGridItem __Gen_Delegate_Imp1742(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndArenaRecordGridItem __gen_ret = (SLGGame.GUIWndArenaRecordGridItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndArenaRecordGridItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in; the result is converted to GUIWndArenaRewardPreviewGridItem.
        /// </summary>
        public SLGGame.GUIWndArenaRewardPreviewGridItem __Gen_Delegate_Imp1743(object p0, object p1)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                SLGGame.GUIWndArenaRewardPreviewGridItem __gen_ret = (SLGGame.GUIWndArenaRewardPreviewGridItem)translator.GetObject(L, __gen_top + 1, typeof(SLGGame.GUIWndArenaRewardPreviewGridItem));
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object, an Arena1RankRewardDoc and an int; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1744(object p0, SLGGame.RefData.Arena1RankRewardDoc p1, int p2)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, a TeamType value and another object; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1745(object p0, SLGGame.TeamType p1, object p2)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // TeamType uses the translator's push for its type rather than PushAny.
                translator.PushSLGGameTeamType(L, p1);
                translator.PushAny(L, p2);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, a bool and two ints; no result.
        /// </summary>
        public void __Gen_Delegate_Imp1746(object p0, bool p1, int p2, int p3)
        {
            int __gen_error = 0;
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int __gen_top = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);

                __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, __gen_top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(__gen_top - 1);

                // Restores the stack to its height before load_error_func, leaving it as the
                // caller found it.
                LuaDLL.Lua.lua_settop(L, __gen_top - 1);
            }
        }
        
	}
}
