/*
 * Lets C# code call a Lua function that this bridge holds by reference, with one typed entry point
 * per delegate signature. Each method takes the environment lock and pushes an error handler. It
 * then fetches the referenced Lua function and pushes its arguments, choosing a converter by
 * parameter type, and runs it with lua_pcall using a fixed argument and result count. A nonzero
 * status goes to the environment's error helper; otherwise the single result, if any, is read from
 * the slot just above the handler and converted to the return type. Every method then resets the
 * stack top to where it stood before the handler was pushed, so the shared Lua stack is back where
 * it started between calls.
 */
namespace XLua
{
    using System;
	using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with six arguments and reads no result. The two
        /// UGUISide values use a dedicated enum pusher, while the four object parameters go through
        /// PushAny, which picks a Lua representation from the runtime value.
        /// </summary>
        public void __Gen_Delegate_Imp2049(object p0, object p1, SLGGame.UGUISide p2, object p3, SLGGame.UGUISide p4, object p5)
        {
        // Holds the stack index of the error handler; every later index in the method, for the
        // function, the result and the restored top, is computed from it.
        int gen_error_func;
            // The lock serialises use of the single raw Lua state, since pushes from two threads
            // onto the same stack would interleave and mix up each call's arguments.
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index; lua_pcall is later given that index so a Lua error is routed
                // through the handler.
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                // Pushes the target function at gen_error_func + 1, directly above the handler,
                // which is where lua_pcall expects it, beneath its arguments.
                LuaAPI.lua_getref(L, luaReference);
            // Push order is Lua parameter order, so p0 becomes the first Lua parameter and p5 the
            // last.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushSLGGameUGUISide(L, p2);
            translator.PushAny(L, p3);
            translator.PushSLGGameUGUISide(L, p4);
            translator.PushAny(L, p5);
            
            // The count 6 must equal the number of values pushed above the function. Worked
            // example: with the top at 3 on entry, the handler sits at 4, the function at 5 and
            // p0..p5 at 6..11; lua_pcall pops those seven slots and, with 0 results requested,
            // leaves the top at 4.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, gen_error_func);
            // Only the error-helper line belongs to this if; the settop below sits outside it. The
            // helper is given gen_error_func - 1, the top as it stood before the handler was
            // pushed.
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Truncates the stack to gen_error_func - 1, dropping the handler; in the worked
                // example this takes the top from 4 back to 3, its value on entry.
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Calls the Lua function with five arguments and reads one result as a bool; the Rect
        /// argument is pushed with the generic typed Push overload rather than PushAny.
        /// </summary>
        public bool __Gen_Delegate_Imp2050(object p0, object p1, object p2, UnityEngine.Rect p3, object p4)
        {
        int gen_error_func;
        bool __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.Push(L, p3);
            translator.PushAny(L, p4);
            
            // Asking for exactly 1 result makes Lua pad a missing return with nil or drop extra
            // returns, so the slot at gen_error_func + 1 is filled after a successful call.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // The function's slot is replaced by the first result, so it lands at
                // gen_error_func + 1. lua_toboolean follows Lua truthiness: nil and false give
                // false, any other value, including 0, gives true.
                __gen_ret = LuaAPI.lua_toboolean(L, gen_error_func + 1);
                // The result has already been copied into __gen_ret, so this reset can pop it
                // along with the handler.
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            // Returned after the lock is released; the value is a plain C# bool and no longer tied
            // to the Lua stack.
            return __gen_ret;
        }
        /// <summary>
        /// Sends an object, a Bounds and a UGUISide, and converts the single Lua result to a
        /// Vector2 through translator.Get.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp2051(object p0, UnityEngine.Bounds p1, SLGGame.UGUISide p2)
        {
        int gen_error_func;
        UnityEngine.Vector2 __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Bounds has its own pusher, unlike Rect in the previous method, which uses the
            // generic Push overload.
            translator.PushUnityEngineBounds(L, p1);
            translator.PushSLGGameUGUISide(L, p2);
            
            // 3 arguments and 1 result; the result replaces the function at gen_error_func + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Get writes the converted Vector2 through the out parameter; this read must come
                // before the settop below discards the slot.
                translator.Get(L, gen_error_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Round-trips a UGUISide: one goes in as the second argument and the Lua result is
        /// converted back to the same enum type.
        /// </summary>
        public SLGGame.UGUISide __Gen_Delegate_Imp2052(object p0, SLGGame.UGUISide p1)
        {
        int gen_error_func;
        SLGGame.UGUISide __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameUGUISide(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Reads the enum result from the slot above the handler with the translator's
                // typed Get.
                translator.Get(L, gen_error_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes an ArtifactViewType between two object arguments and expects no result, so
        /// nothing is read after the call.
        /// </summary>
        public void __Gen_Delegate_Imp2053(object p0, SLGGame.ArtifactViewType p1, object p2)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameArtifactViewType(L, p1);
            translator.PushAny(L, p2);
            
            // With zero results requested, a successful call leaves the top at the handler's own
            // slot, so only the handler is left to remove.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a bool for an object and an EquipInfo; the EquipInfo goes through the generic
        /// Push overload.
        /// </summary>
        public bool __Gen_Delegate_Imp2054(object p0, SLGGame.RefData.EquipInfo p1)
        {
        int gen_error_func;
        bool __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Read with lua_toboolean, so a function that returns nothing (padded to nil)
                // yields false.
                __gen_ret = LuaAPI.lua_toboolean(L, gen_error_func + 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Sends an object and an EnumQuality and returns the Lua result as a List of
        /// EquipmentInfo.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.EquipmentInfo> __Gen_Delegate_Imp2055(object p0, SLGGame.RefData.EnumQuality p1)
        {
        int gen_error_func;
        System.Collections.Generic.List<SLGGame.EquipmentInfo> __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameRefDataEnumQuality(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // GetObject converts the value at gen_error_func + 1 toward the requested type but
                // returns object, so the explicit cast is needed; a value of another type makes
                // the cast throw InvalidCastException, while a null from GetObject becomes a null
                // list.
                __gen_ret = (System.Collections.Generic.List<SLGGame.EquipmentInfo>)translator.GetObject(L, gen_error_func + 1, typeof(System.Collections.Generic.List<SLGGame.EquipmentInfo>));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Uses three kinds of pushers: PushAny for the objects, the generic Push for the
        /// DialogueShowPosType value, and xlua_pushinteger for the two ints.
        /// </summary>
        public void __Gen_Delegate_Imp2056(object p0, SLGGame.GUIWndNoviceGuideDialogue.DialogueShowPosType p1, int p2, object p3, int p4)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            // The ints go through xlua_pushinteger rather than PushAny, so they are not boxed into
            // object on the way.
            LuaAPI.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            LuaAPI.xlua_pushinteger(L, p4);
            
            // Five values sit above the function: p0, p1, p2, p3 and p4, matching the count passed
            // here.
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes two objects, two Vector2 values and a TutorialMoveMaskElementType; no result is
        /// read.
        /// </summary>
        public void __Gen_Delegate_Imp2057(object p0, object p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3, TutorialMoveMaskElementType p4)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // Each Vector2 uses a dedicated pusher and keeps its parameter position, so p2 and p3
            // arrive as the third and fourth Lua arguments.
            translator.PushUnityEngineVector2(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            translator.PushTutorialMoveMaskElementType(L, p4);
            
            int __gen_error = LuaAPI.lua_pcall(L, 5, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns the nested element-info type named in the signature, given an object and a
        /// TutorialMoveMaskElementType.
        /// </summary>
        public SLGGame.WCGGGUIWndMovementMask.WCGGGUIWndMovementElementInfo __Gen_Delegate_Imp2058(object p0, TutorialMoveMaskElementType p1)
        {
        int gen_error_func;
        SLGGame.WCGGGUIWndMovementMask.WCGGGUIWndMovementElementInfo __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushTutorialMoveMaskElementType(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Converted with GetObject and cast to the nested element-info type, the same
                // pattern as the other object-returning methods.
                __gen_ret = (SLGGame.WCGGGUIWndMovementMask.WCGGGUIWndMovementElementInfo)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.WCGGGUIWndMovementMask.WCGGGUIWndMovementElementInfo));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Sends an object, two floats and a TutorialMoveMaskElementType, and returns the result as
        /// a ContractionController.
        /// </summary>
        public SLGGame.ContractionController __Gen_Delegate_Imp2059(object p0, float p1, float p2, TutorialMoveMaskElementType p3)
        {
        int gen_error_func;
        SLGGame.ContractionController __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // lua_pushnumber widens each float to a Lua number, a double in standard Lua builds,
            // and widening float to double is exact.
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            translator.PushTutorialMoveMaskElementType(L, p3);
            
            // 4 arguments: p0, the two numbers and the enum.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // A value of another type makes this cast throw InvalidCastException before the
                // stack is reset.
                __gen_ret = (SLGGame.ContractionController)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.ContractionController));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Takes a single object and converts the Lua result to a TutorialMoveMaskElementType.
        /// </summary>
        public TutorialMoveMaskElementType __Gen_Delegate_Imp2060(object p0)
        {
        int gen_error_func;
        TutorialMoveMaskElementType __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            // 1 argument and 1 result; the result again lands at gen_error_func + 1 because it
            // takes the function's slot.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // The typed Get fills __gen_ret through its out parameter before the stack is
                // reset.
                translator.Get(L, gen_error_func + 1, out __gen_ret);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object, seven floats and a TutorialMoveMaskElementType; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2061(object p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, TutorialMoveMaskElementType p8)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            LuaAPI.lua_pushnumber(L, p2);
            LuaAPI.lua_pushnumber(L, p3);
            LuaAPI.lua_pushnumber(L, p4);
            LuaAPI.lua_pushnumber(L, p5);
            LuaAPI.lua_pushnumber(L, p6);
            LuaAPI.lua_pushnumber(L, p7);
            translator.PushTutorialMoveMaskElementType(L, p8);
            
            // The count 9 covers p0, the seven floats p1..p7 and the enum p8; a count that differs
            // from the number of pushes would shift which value Lua sees as each parameter.
            int __gen_error = LuaAPI.lua_pcall(L, 9, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a GUIWndBestowItem for two object arguments.
        /// </summary>
        public SLGGame.GUIWndBestowItem __Gen_Delegate_Imp2062(object p0, object p1)
        {
        int gen_error_func;
        SLGGame.GUIWndBestowItem __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Cast after GetObject; the value must be read here, before the settop removes it.
                __gen_ret = (SLGGame.GUIWndBestowItem)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.GUIWndBestowItem));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Returns a GUIWndCityContentionWarItem for two object arguments, with the same layout as
        /// the previous method.
        /// </summary>
        public SLGGame.GUIWndCityContentionWarItem __Gen_Delegate_Imp2063(object p0, object p1)
        {
        int gen_error_func;
        SLGGame.GUIWndCityContentionWarItem __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Same GetObject-and-cast conversion, targeting GUIWndCityContentionWarItem.
                __gen_ret = (SLGGame.GUIWndCityContentionWarItem)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.GUIWndCityContentionWarItem));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Returns a GUIWndInvadeItem for two object arguments.
        /// </summary>
        public SLGGame.GUIWndInvadeItem __Gen_Delegate_Imp2064(object p0, object p1)
        {
        int gen_error_func;
        SLGGame.GUIWndInvadeItem __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Same GetObject-and-cast conversion, targeting GUIWndInvadeItem.
                __gen_ret = (SLGGame.GUIWndInvadeItem)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.GUIWndInvadeItem));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes three objects, an int, an object and a long; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2065(object p0, object p1, object p2, int p3, object p4, long p5)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            // The int uses the integer pusher, while the long below uses lua_pushint64.
            LuaAPI.xlua_pushinteger(L, p3);
            translator.PushAny(L, p4);
            // lua_pushint64 takes a long, so p5 reaches Lua without being narrowed to the int that
            // xlua_pushinteger accepts.
            LuaAPI.lua_pushint64(L, p5);
            
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a GUIWndSubMiniReport for a single object argument.
        /// </summary>
        public SLGGame.GUIWndSubMiniReport __Gen_Delegate_Imp2066(object p0)
        {
        int gen_error_func;
        SLGGame.GUIWndSubMiniReport __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Single result converted with GetObject and cast to GUIWndSubMiniReport.
                __gen_ret = (SLGGame.GUIWndSubMiniReport)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.GUIWndSubMiniReport));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object, then an EnumMonsterType and an EnumMonsterRank, each with its own enum
        /// pusher; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2067(object p0, SLGGame.RefData.EnumMonsterType p1, SLGGame.RefData.EnumMonsterRank p2)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameRefDataEnumMonsterType(L, p1);
            translator.PushSLGGameRefDataEnumMonsterRank(L, p2);
            
            // 3 arguments and no results requested.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object, an int, an object and a Vector2 in that order; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2068(object p0, int p1, object p2, UnityEngine.Vector2 p3)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            translator.PushUnityEngineVector2(L, p3);
            
            // 4 arguments: p0, the integer, p2 and the vector.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a GUIWndRadarGridItem for two object arguments.
        /// </summary>
        public SLGGame.GUIWndRadarGridItem __Gen_Delegate_Imp2069(object p0, object p1)
        {
        int gen_error_func;
        SLGGame.GUIWndRadarGridItem __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Single result converted with GetObject and cast to GUIWndRadarGridItem.
                __gen_ret = (SLGGame.GUIWndRadarGridItem)translator.GetObject(L, gen_error_func + 1, typeof(SLGGame.GUIWndRadarGridItem));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes a RadarSearchType between two object arguments; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2070(object p0, SLGGame.RadarSearchType p1, object p2)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameRadarSearchType(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object, a RadarSearchType, a RadarSortType and an object; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2071(object p0, SLGGame.RadarSearchType p1, SLGGame.RadarSortType p2, object p3)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameRadarSearchType(L, p1);
            translator.PushSLGGameRadarSortType(L, p2);
            translator.PushAny(L, p3);
            
            // 4 arguments: the two objects and the two enums in parameter order.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a string for an object, a WorldMapResState and an object.
        /// </summary>
        public string __Gen_Delegate_Imp2072(object p0, SLGGame.WorldMapResState p1, object p2)
        {
        int gen_error_func;
        string __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameWorldMapResState(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // lua_tostring reads the result slot into a C# string, which does not depend on
                // the Lua stack, so it survives the reset below.
                __gen_ret = LuaAPI.lua_tostring(L, gen_error_func + 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object and a CityHegemonyState; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2073(object p0, SLGGame.CityHegemonyState p1)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameCityHegemonyState(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object, a bool and a WorldMapResState; the bool uses lua_pushboolean, so Lua
        /// receives a boolean rather than a number.
        /// </summary>
        public void __Gen_Delegate_Imp2074(object p0, bool p1, SLGGame.WorldMapResState p2)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            translator.PushSLGGameWorldMapResState(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object and a MapObjectElement, the latter through its own pusher; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2075(object p0, MapObjectElement p1)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushMapObjectElement(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object and a WorldMapMenuResType; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2076(object p0, SLGGame.WorldMapMenuResType p1)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameWorldMapMenuResType(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Passes an object, a bool, a Vector3 and a WorldMapMenuResType; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2077(object p0, bool p1, UnityEngine.Vector3 p2, SLGGame.WorldMapMenuResType p3)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaAPI.lua_pushboolean(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            translator.PushSLGGameWorldMapMenuResType(L, p3);
            
            // 4 arguments: p0, the boolean, the vector and the enum.
            int __gen_error = LuaAPI.lua_pcall(L, 4, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Has no object parameter: a single float is sent and the result is returned as a
        /// WCGGSpriteIndex.
        /// </summary>
        public WCGGSpriteIndex __Gen_Delegate_Imp2078(float p0)
        {
        int gen_error_func;
        WCGGSpriteIndex __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            // The float is the only argument, so lua_pcall below is told 1.
            LuaAPI.lua_pushnumber(L, p0);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Converted with GetObject and cast to WCGGSpriteIndex before the stack is reset.
                __gen_ret = (WCGGSpriteIndex)translator.GetObject(L, gen_error_func + 1, typeof(WCGGSpriteIndex));
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Passes an object and a UEWCGUISceneLoginViewEnum; no result.
        /// </summary>
        public void __Gen_Delegate_Imp2079(object p0, SLGGame.UEWCGUISceneLoginViewEnum p1)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameUEWCGUISceneLoginViewEnum(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
        /// <summary>
        /// Returns a bool for an object and two SlgMsgType values, which are pushed in parameter
        /// order with the same enum pusher.
        /// </summary>
        public bool __Gen_Delegate_Imp2080(object p0, SLGGame.SlgMsgType p1, SLGGame.SlgMsgType p2)
        {
        int gen_error_func;
        bool __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameSlgMsgType(L, p1);
            translator.PushSLGGameSlgMsgType(L, p2);
            
            int __gen_error = LuaAPI.lua_pcall(L, 3, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // Lua truthiness applies: only nil or false give false.
                __gen_ret = LuaAPI.lua_toboolean(L, gen_error_func + 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Returns an int for an object and a SlgMsgType.
        /// </summary>
        public int __Gen_Delegate_Imp2081(object p0, SLGGame.SlgMsgType p1)
        {
        int gen_error_func;
        int __gen_ret;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushSLGGameSlgMsgType(L, p1);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 1, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                // xlua_tointeger converts the value in the result slot to a C# int.
                __gen_ret = LuaAPI.xlua_tointeger(L, gen_error_func + 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
            return __gen_ret;
        }
        /// <summary>
        /// Here the SlgMsgType comes first and the object second, the reverse of the two methods
        /// above; no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp2082(SLGGame.SlgMsgType p0, object p1)
        {
        int gen_error_func;
            lock(luaEnv.luaEnvLock) {
                RealStatePtr L = luaEnv.rawL;
                gen_error_func = LuaAPI.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
            translator.PushSLGGameSlgMsgType(L, p0);
            translator.PushAny(L, p1);
            
            // 2 arguments and no results requested; the reset below then removes only the handler.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, gen_error_func);
            if(__gen_error != 0)
                luaEnv.ThrowExceptionFromError(gen_error_func - 1);
                LuaAPI.lua_settop(L, gen_error_func - 1);
            }
        }
    }
}
