/*
 * Bridges C# delegate signatures to one Lua function held by reference: each method pushes that
 * function and its arguments onto the shared Lua stack, runs it in protected mode, and turns any
 * single return value into the declared C# type. Every method follows the same fixed order under
 * luaEnv.luaEnvLock: load the error handler, push the function with lua_getref, push the arguments
 * left to right, call lua_pcall, throw on a nonzero status, read the result, then lua_settop back
 * below the handler. The methods share luaEnv's raw state and translator, plus the instance's
 * luaReference and errorFuncRef. They differ only in how each parameter is pushed and how the
 * result is read, so any signature change must keep the number of pushes equal to the nargs passed
 * to lua_pcall.
 */
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with two objects and an int, and returns its single
        /// result as a List of MarchInfo.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.MarchInfo> __Gen_Delegate_Imp1615(object p0, object p1, int p2)
        {
            // The lock covers the whole push, call, read and pop sequence. The Lua stack behind
            // rawL is shared, so two threads interleaving pushes would corrupt each other's
            // argument slots.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The code treats errFunc as the stack slot of the error handler. The function
                // goes at errFunc + 1, its arguments follow, and errFunc - 1 is the top from
                // before this call. For example, if the stack top was 5, then errFunc is 6, the
                // function sits at 7 and three arguments fill 8 to 10.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed before its arguments. lua_pcall expects the callee
                // directly below the nargs values it takes, so it lands at errFunc + 1.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny chooses the Lua representation from the object's runtime type, so p0 and
                // p1 need no fixed static type here.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The int goes in as a Lua integer rather than a float number, so Lua code sees an
                // integral value.
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Takes 3 arguments and asks for 1 result, with errFunc as the message handler. On
                // success the function and its arguments are popped, and the single result takes
                // the function's old slot. Continuing the example, slots 7 to 10 collapse to one
                // result at 7.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                // A nonzero status means the Lua function raised an error. That error is turned
                // into a C# exception, so the lua_settop and the result read below never run.
                // errFunc - 1 is passed, which is the same level the success path restores.
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result from errFunc + 1, where pcall left it. GetObject returns an
                // object, and the cast fixes it to the list type. A null from GetObject passes
                // through the cast as null.
                System.Collections.Generic.List<SLGGame.MarchInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.MarchInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.MarchInfo>));
                // Must come after the result is read, because it discards both the result slot and
                // the handler, leaving the stack as it was before the call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same three-argument call as the method above, but the single Lua result is read as a
        /// Vector2.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1616(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Vector2 is a value type, so the translator fills it through an out parameter
                // instead of a GetObject cast.
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends two objects and a Vector2, then reads the single Lua result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp1617(object p0, object p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Vector2 arguments go through the translator's dedicated push method rather than
                // PushAny.
                translator.PushUnityEngineVector2(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result slot directly as an integer. No translator is needed for a
                // primitive.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and two Vector2 values, and returns the Lua number as a float.
        /// </summary>
        public float __Gen_Delegate_Imp1618(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The explicit cast narrows the Lua number to float, so any precision beyond float
                // range is lost on the way back.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, a long and an int, and returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1619(object p0, long p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The long uses the 64-bit push, so values beyond int range are not truncated as
                // they would be with xlua_pushinteger.
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Uses Lua truthiness: only nil and false give false, so a returned 0 or empty
                // string gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-argument call whose result is fetched as a GUIWndWorldMapGrid reference.
        /// </summary>
        public SLGGame.GUIWndWorldMapGrid __Gen_Delegate_Imp1620(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // Here nargs is 1, matching the single PushAny above. With errFunc = 6, the
                // function is at 7 and its argument at 8.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndWorldMapGrid __gen_ret = (SLGGame.GUIWndWorldMapGrid)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndWorldMapGrid));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same single-object call shape as the method above, with a GroundMapObjectRef result.
        /// </summary>
        public SLGGame.GroundMapObjectRef __Gen_Delegate_Imp1621(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GroundMapObjectRef __gen_ret = (SLGGame.GroundMapObjectRef)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GroundMapObjectRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only method here whose sole argument uses a type-specific push. It returns the Lua
        /// result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1622(MapObjectElement p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // MapObjectElement has its own push method on the translator, so PushAny is not
                // used for this parameter.
                translator.PushMapObjectElement(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The string is read before lua_settop pops the result slot below.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-argument call mixing object, int, Vector2 and bool, returning a GroundMapRefObj.
        /// </summary>
        public GroundMapRefObj __Gen_Delegate_Imp1623(object p0, int p1, UnityEngine.Vector2 p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                // bool maps directly to a Lua boolean.
                LuaAPI.lua_pushboolean(L, p3);
                
                // nargs is 4 here, one for each push after lua_getref: object, int, Vector2 and
                // bool.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GroundMapRefObj __gen_ret = (GroundMapRefObj)translator.GetObject(L, errFunc + 1, typeof(GroundMapRefObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void bridge: the Lua function's return values, if any, are ignored.
        /// </summary>
        public void __Gen_Delegate_Imp1624(object p0, UnityEngine.Vector2 p1, short p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                // The short is implicitly widened to int for the integer push, so its value is
                // kept.
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Asking for 0 results means pcall leaves nothing above the handler on success.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Still needed with no results, because the handler pushed at errFunc must be
                // removed to return the stack to its prior level.
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Object, Vector2 and int in; Lua result read back as an int.
        /// </summary>
        public int __Gen_Delegate_Imp1625(object p0, UnityEngine.Vector2 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object and a MapObjectElement, and reads the single result into a
        /// WorldMapMenuResType.
        /// </summary>
        public SLGGame.WorldMapMenuResType __Gen_Delegate_Imp1626(object p0, MapObjectElement p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushMapObjectElement(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The enum result is filled through the translator's out-parameter Get, like the
                // Vector2 results in this class.
                SLGGame.WorldMapMenuResType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same enum result as the method above, but the second argument is a Vector2.
        /// </summary>
        public SLGGame.WorldMapMenuResType __Gen_Delegate_Imp1627(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WorldMapMenuResType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five-argument void call, ending with a WorldMapMenuResType pushed by a dedicated method.
        /// </summary>
        public void __Gen_Delegate_Imp1628(object p0, UnityEngine.Vector2 p1, bool p2, int p3, SLGGame.WorldMapMenuResType p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                // The enum argument uses its own push method rather than xlua_pushinteger.
                translator.PushSLGGameWorldMapMenuResType(L, p4);
                
                // nargs is 5, matching the pushes from p0 through p4 in declaration order.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with an object, a Vector2 and two bools.
        /// </summary>
        public void __Gen_Delegate_Imp1629(object p0, UnityEngine.Vector2 p1, bool p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with an object, a Vector2, an int and a bool.
        /// </summary>
        public void __Gen_Delegate_Imp1630(object p0, UnityEngine.Vector2 p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with five arguments; the two bools come before the int.
        /// </summary>
        public void __Gen_Delegate_Imp1631(object p0, UnityEngine.Vector2 p1, bool p2, bool p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call in which the third argument also goes through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1632(object p0, UnityEngine.Vector2 p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                // The second PushAny handles p2 by its runtime type, just like p0.
                translator.PushAny(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with six arguments: an object, a Vector2, three bools and an int.
        /// </summary>
        public void __Gen_Delegate_Imp1633(object p0, UnityEngine.Vector2 p1, bool p2, bool p3, bool p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                
                // nargs is 6. With errFunc = 6, the function sits at 7 and its arguments occupy 8
                // to 13.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Pushes an object and a WorldMapMenuType, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1634(object p0, SLGGame.WorldMapMenuType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // WorldMapMenuType has its own push method, separate from the WorldMapMenuResType
                // one used above.
                translator.PushSLGGameWorldMapMenuType(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Takes an object and a bool, and returns the Lua result as a Vector2.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1635(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The Vector2 result is filled through the out parameter before the stack is
                // reset.
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call whose last argument is pushed with PushAny after two integers.
        /// </summary>
        public void __Gen_Delegate_Imp1636(object p0, UnityEngine.Vector2 p1, int p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Object and Vector2 in; result cast to GroundMapObjectRef.
        /// </summary>
        public SLGGame.GroundMapObjectRef __Gen_Delegate_Imp1637(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GroundMapObjectRef __gen_ret = (SLGGame.GroundMapObjectRef)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GroundMapObjectRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object, int and bool in; result cast to GroundMapObjectRef.
        /// </summary>
        public SLGGame.GroundMapObjectRef __Gen_Delegate_Imp1638(object p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast yields null when GetObject returns null, so callers may receive null.
                SLGGame.GroundMapObjectRef __gen_ret = (SLGGame.GroundMapObjectRef)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GroundMapObjectRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Vector2 in; result read as a GrandMapSurface.
        /// </summary>
        public SLGGame.RefData.GrandMapSurface __Gen_Delegate_Imp1639(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is fetched with the translator's out-parameter Get, not GetObject.
                SLGGame.RefData.GrandMapSurface __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and Vector2 in; result read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp1640(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with six arguments, led by a 64-bit long.
        /// </summary>
        public void __Gen_Delegate_Imp1641(object p0, long p1, int p2, int p3, int p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                // nargs is 6: an object, a long, three ints and a bool.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call that pushes a DLMapPos with its dedicated translator method.
        /// </summary>
        public void __Gen_Delegate_Imp1642(object p0, SLGGame.DLMapPos p1, int p2, long p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // DLMapPos goes through a type-specific push rather than PushAny.
                translator.PushSLGGameDLMapPos(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushint64(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Same as the method above, minus the trailing long.
        /// </summary>
        public void __Gen_Delegate_Imp1643(object p0, SLGGame.DLMapPos p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameDLMapPos(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Nine-argument void call mixing a long, several ints and one float.
        /// </summary>
        public void __Gen_Delegate_Imp1644(object p0, long p1, int p2, int p3, int p4, float p5, int p6, int p7, int p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                // The float is widened for the number push, so its value reaches Lua unchanged.
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.xlua_pushinteger(L, p6);
                LuaAPI.xlua_pushinteger(L, p7);
                LuaAPI.xlua_pushinteger(L, p8);
                
                // nargs is 9. With errFunc = 6, the function is at 7 and its arguments fill 8 to
                // 16, all popped by pcall.
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Eight-argument variant of the method above, with one fewer int before the float.
        /// </summary>
        public void __Gen_Delegate_Imp1645(object p0, long p1, int p2, int p3, float p4, int p5, int p6, int p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                LuaAPI.xlua_pushinteger(L, p6);
                LuaAPI.xlua_pushinteger(L, p7);
                
                // nargs is 8, one below the previous method, matching the eight pushes.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with an object, a long, a Vector2 and an int.
        /// </summary>
        public void __Gen_Delegate_Imp1646(object p0, long p1, UnityEngine.Vector2 p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        /// <summary>
        /// Void call with an object, a long and three ints.
        /// </summary>
        public void __Gen_Delegate_Imp1647(object p0, long p1, int p2, int p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                // nargs is 5 here. A mismatch with the pushes would shift which slot Lua treats as
                // the function.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                
            }
        }
        
        
    }
}
