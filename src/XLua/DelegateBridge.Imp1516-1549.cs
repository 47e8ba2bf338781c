/*
 * Lets C# delegates call a Lua function that luaReference points to. Each method takes the
 * environment lock and pushes the error handler, the function and its arguments, using a push that
 * fits each argument's type. It then calls through lua_pcall, turns the results back into C#
 * values and trims the stack. The methods share luaEnv's raw state, its translator and its lock,
 * along with this partial class's errorFuncRef and luaReference. The index errFunc fixes the stack
 * layout: the function goes at errFunc + 1, results replace it from that slot, and errFunc - 1 is
 * the top to restore.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one argument and returns its single result as a C# object of
        /// the declared return type.
        /// </summary>
        public SLGGame.WCGTutorialEffectHideWindow __Gen_Delegate_Imp1516(object p0)
        {
			// The raw state and its stack are shared by every caller of this environment. Without
			// the lock, two threads could interleave pushes, and the stack slots computed from
			// errFunc would no longer hold the values read back below.
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				// errFunc is the slot of the error handler just pushed, and the rest of the layout
				// is counted from it. For example, if the stack held 5 values, the handler sits at
				// 6, the function at 7 and p0 at 8. After the call the result replaces the
				// function at 7, and the top is reset to 5.
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                // The function has to sit directly above the handler so that the result lands at
                // errFunc + 1.
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                // One argument and one result are requested, so Lua pads a missing return with nil
                // or drops extra returns. errFunc names the message handler that runs on a Lua
                // error.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // On a failed call, the exception is raised with the top as it was before the
                // handler was pushed. The result read and the settop below are skipped, and the
                // lock statement still releases the lock.
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The explicit cast throws if GetObject yields an object that is not of the
				// requested type.
				SLGGame.WCGTutorialEffectHideWindow __gen_ret = (SLGGame.WCGTutorialEffectHideWindow)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectHideWindow));
				// This drops the handler and the result together. The value must be copied out
				// first, because after this the slot no longer belongs to this call.
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Same one-in, one-out shape as the method above; only the requested and cast type differ.
        /// </summary>
        public SLGGame.WCGTutorialEffectMoveFocus __Gen_Delegate_Imp1517(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result is read from the slot the function used to occupy, before the stack
				// is cut back.
				SLGGame.WCGTutorialEffectMoveFocus __gen_ret = (SLGGame.WCGTutorialEffectMoveFocus)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectMoveFocus));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Returns the Lua result converted to this method's declared return type, with the single
        /// C# argument passed as any object.
        /// </summary>
        public SLGGame.WCGTutorialEffectMoveFocusBuilding __Gen_Delegate_Imp1518(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.WCGTutorialEffectMoveFocusBuilding __gen_ret = (SLGGame.WCGTutorialEffectMoveFocusBuilding)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectMoveFocusBuilding));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// The stack discipline matches the previous methods: handler, function, one argument, one
        /// result.
        /// </summary>
        public SLGGame.WCGTutorialEffectMoveFocusImmediately __Gen_Delegate_Imp1519(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.WCGTutorialEffectMoveFocusImmediately __gen_ret = (SLGGame.WCGTutorialEffectMoveFocusImmediately)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectMoveFocusImmediately));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Each of these object-returning variants depends on the translator to map the Lua value
        /// back to the declared type.
        /// </summary>
        public SLGGame.WCGTutorialEffectRecProtocol __Gen_Delegate_Imp1520(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.WCGTutorialEffectRecProtocol __gen_ret = (SLGGame.WCGTutorialEffectRecProtocol)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectRecProtocol));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Follows the same layout; errFunc + 1 holds the only result after lua_pcall.
        /// </summary>
        public SLGGame.WCGTutorialEffectSetTutorialSwitch __Gen_Delegate_Imp1521(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.WCGTutorialEffectSetTutorialSwitch __gen_ret = (SLGGame.WCGTutorialEffectSetTutorialSwitch)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialEffectSetTutorialSwitch));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// The generic list type is passed to GetObject so the translator knows the target type for
        /// the conversion. The cast then fixes the static type.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.WCGTutorialEffectSerializeInfo> __Gen_Delegate_Imp1522(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.List<SLGGame.WCGTutorialEffectSerializeInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.WCGTutorialEffectSerializeInfo>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.WCGTutorialEffectSerializeInfo>));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// This variant returns nothing, so lua_pcall asks for zero results.
        /// </summary>
        public void __Gen_Delegate_Imp1523(object p0, UnityEngine.Vector3 p1, object p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                // A dedicated push takes the Vector3 by value instead of passing it as object, as
                // PushAny would need.
                translator_.PushUnityEngineVector3(L, p1);
                translator_.PushAny(L, p2);
                // Three arguments are pushed in the order of the C# parameters, and that order is
                // the order the Lua function receives them in.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// With no results kept, only the handler is left above the old top. Resetting the
				// top still matters so the handler does not pile up across calls.
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns a Vector3 produced in Lua from an object and a Vector3.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp1524(object p0, UnityEngine.Vector3 p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector3(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Struct results go through the translator's out overload into a local rather than
				// through GetObject and a cast.
				UnityEngine.Vector3 __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Takes an object, a Vector3 and two floats, and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1525(object p0, UnityEngine.Vector3 p1, float p2, float p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector3(L, p1);
                // lua_pushnumber takes a double, so each float is widened before it reaches Lua.
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns a float computed in Lua from an object, a float and two Vector2 values.
        /// </summary>
        public float __Gen_Delegate_Imp1526(object p0, float p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator_.PushUnityEngineVector2(L, p2);
                translator_.PushUnityEngineVector2(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_tonumber returns a double, which is narrowed to float here. Precision beyond
				// float range is lost, and a non-number result reads as 0 under the Lua C API.
				float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Same float round trip as above with two float arguments. Both are widened on the way in
        /// and the result is narrowed on the way out.
        /// </summary>
        public float __Gen_Delegate_Imp1527(object p0, float p1, float p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Returns an array, obtained by asking the translator for the array type and casting it.
        /// </summary>
        public ALRealTimeFloatFadeController[] __Gen_Delegate_Imp1528(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				ALRealTimeFloatFadeController[] __gen_ret = (ALRealTimeFloatFadeController[])translator_.GetObject(L, errFunc + 1, typeof(ALRealTimeFloatFadeController[]));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Keeps no result; the bool goes in as a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1529(object p0, UnityEngine.Vector2 p1, bool p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// The ref parameter is both sent and returned. p1 is pushed as an input, and the Lua
        /// function must return the float first and the updated vector second.
        /// </summary>
        public float __Gen_Delegate_Imp1530(object p0, ref UnityEngine.Vector3 p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector3(L, p1);
                // Two results are kept. With errFunc at 6, the float lands at 7 and the new vector
                // at 8.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// p1 is overwritten from the second result before the float is read. Both reads
				// must happen before settop, which discards slots 7 and 8.
				translator_.Get(L, errFunc + 2, out p1);
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Takes an object, a long, a float and a Vector3, and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1531(object p0, long p1, float p2, UnityEngine.Vector3 p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                // The long goes through lua_pushint64 rather than lua_pushnumber, so values past
                // 2^53 are not rounded by a trip through double.
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator_.PushUnityEngineVector3(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Two Vector3 values follow the object, and each is pushed through the dedicated struct
        /// push.
        /// </summary>
        public void __Gen_Delegate_Imp1532(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector3(L, p1);
                translator_.PushUnityEngineVector3(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Same shape as the previous method, but the second argument is a float pushed as a Lua
        /// number.
        /// </summary>
        public void __Gen_Delegate_Imp1533(object p0, float p1, UnityEngine.Vector3 p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator_.PushUnityEngineVector3(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Two objects, a Vector2 and another object, pushed in parameter order with no result
        /// kept.
        /// </summary>
        public void __Gen_Delegate_Imp1534(object p0, object p1, UnityEngine.Vector2 p2, object p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushAny(L, p1);
                translator_.PushUnityEngineVector2(L, p2);
                translator_.PushAny(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns a Vector2 from Lua after passing an object, a Vector2 and a bool.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1535(object p0, UnityEngine.Vector2 p1, bool p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// As with the Vector3 return, the struct comes back through the translator's out
				// overload.
				UnityEngine.Vector2 __gen_ret;translator_.Get(L, errFunc + 1, out __gen_ret);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Keeps no result; matches the Vector2 variant above but with a Vector3.
        /// </summary>
        public void __Gen_Delegate_Imp1536(object p0, UnityEngine.Vector3 p1, bool p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// The enum argument is pushed through its own translator method rather than PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1537(object p0, object p1, UnityEngine.Vector3 p2, BRIDAVEXAnimDirection p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushAny(L, p1);
                translator_.PushUnityEngineVector3(L, p2);
                // Using the type-specific push for the enum keeps it from being passed as object.
                translator_.PushBRIDAVEXAnimDirection(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// The int goes through xlua_pushinteger, and the enum through its dedicated push.
        /// </summary>
        public void __Gen_Delegate_Imp1538(object p0, int p1, SLGGame.Actor2DAnimState p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator_.PushSLGGameActor2DAnimState(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns a list of Vector2 values, converted by the translator from the Lua result.
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Vector2> __Gen_Delegate_Imp1539(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.List<UnityEngine.Vector2> __gen_ret = (System.Collections.Generic.List<UnityEngine.Vector2>)translator_.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// The view-type enum has its own push, and the surrounding objects go through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1540(object p0, SLGGame.SLGUIViewType p1, object p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushSLGGameSLGUIViewType(L, p1);
                translator_.PushAny(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns whether the Lua function's result counts as true.
        /// </summary>
        public bool __Gen_Delegate_Imp1541(object p0, SLGGame.RefData.TriggerDialogueDoc p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                // The typed parameter uses the translator's general Push rather than PushAny.
                translator_.Push(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Lua truthiness applies: only nil and false read as false, so a missing return,
				// padded to nil, gives false.
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Looks up and returns an object from Lua by a long key.
        /// </summary>
        public SLGGame.WCGOutCombatTutorialRef __Gen_Delegate_Imp1542(object p0, long p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                // The key is pushed as a 64-bit integer so that large values are kept whole.
                LuaAPI.lua_pushint64(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.WCGOutCombatTutorialRef __gen_ret = (SLGGame.WCGOutCombatTutorialRef)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.WCGOutCombatTutorialRef));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Same key-based shape as the method above with a different return type.
        /// </summary>
        public SLGGame.OptionalTutorialRef __Gen_Delegate_Imp1543(object p0, long p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				SLGGame.OptionalTutorialRef __gen_ret = (SLGGame.OptionalTutorialRef)translator_.GetObject(L, errFunc + 1, typeof(SLGGame.OptionalTutorialRef));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// The out Rect is not pushed. Lua must return the bool first and the Rect second, which is
        /// why two results are requested.
        /// </summary>
        public bool __Gen_Delegate_Imp1544(object p0, SLGGame.SLGLockFuncType p1, out UnityEngine.Rect p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushSLGGameSLGLockFuncType(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// p2 is filled from the second result. The out parameter must be assigned on every
				// normal return, and the exception path leaves the method without returning.
				translator_.Get(L, errFunc + 2, out p2);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Four arguments go in, and two results come back, with the Rect as the second.
        /// </summary>
        public bool __Gen_Delegate_Imp1545(object p0, SLGGame.SLGLockFuncType p1, int p2, int p3, out UnityEngine.Rect p4)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushSLGGameSLGLockFuncType(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 2, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The Rect at errFunc + 2 and the bool at errFunc + 1 are both read before the
				// stack is cut back.
				translator_.Get(L, errFunc + 2, out p4);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Three objects are passed and two results are read, in the same order as the other out
        /// Rect variants.
        /// </summary>
        public bool __Gen_Delegate_Imp1546(object p0, object p1, object p2, out UnityEngine.Rect p3)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                translator_.PushAny(L, p1);
                translator_.PushAny(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 2, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The out parameter is set from the second result, and the return value is read
				// from the first.
				translator_.Get(L, errFunc + 2, out p3);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        /// <summary>
        /// Unlike most methods here, no leading object is pushed; both arguments are enums with
        /// their own push methods.
        /// </summary>
        public void __Gen_Delegate_Imp1547(SLGStageType p0, SLGGame.SLGUIViewType p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The stage enum goes first, so the Lua function receives it as its first
                // parameter.
                translator_.PushSLGStageType(L, p0);
                translator_.PushSLGGameSLGUIViewType(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Same two-enum shape as the method above, with the scene enum first.
        /// </summary>
        public void __Gen_Delegate_Imp1548(SLGUISceneType p0, SLGGame.SLGUIViewType p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushSLGUISceneType(L, p0);
                translator_.PushSLGGameSLGUIViewType(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
        }
        
        /// <summary>
        /// Returns a single object result, using the same layout as the first methods.
        /// </summary>
        public SLGGame._AWCGTutorialNoticeRectDealer __Gen_Delegate_Imp1549(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator_ = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator_.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
		            luaEnv.ThrowExceptionFromError(errFunc - 1);
				// As in the other object returns, the cast throws if the converted object is not
				// of the declared type.
				SLGGame._AWCGTutorialNoticeRectDealer __gen_ret = (SLGGame._AWCGTutorialNoticeRectDealer)translator_.GetObject(L, errFunc + 1, typeof(SLGGame._AWCGTutorialNoticeRectDealer));
				LuaAPI.lua_settop(L, errFunc - 1);
				return __gen_ret;
			}
        }
        
        
    }
}
