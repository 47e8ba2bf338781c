/*
 * Each public method here lets a C# delegate of matching signature be served by the Lua function
 * held by luaReference, by turning the C# call into a protected Lua call. Every method follows the
 * same sequence: take luaEnv.luaEnvLock, push the error handler found through errorFuncRef, push
 * the function, push the arguments in order, and run lua_pcall. It then raises through
 * luaEnv.ThrowExceptionFromError on a non-zero status, reads any results and resets the stack. The
 * Lua state rawL, the translator and the lock are shared by all methods, so that order and the
 * closing lua_settop keep the stack balanced for the next caller. The methods differ only in
 * argument count, in how each argument is pushed and in how results are converted back.
 */
using System;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with p0 and p1 and returns its single result as a
        /// GuiWndApparatusUpgradeItem. The stack arithmetic is the same in the methods below, so it
        /// is traced once here. If the stack holds 3 values on entry, the handler lands at index 4
        /// (errFunc), the function at 5, p0 at 6 and p1 at 7. After lua_pcall with 2 arguments and
        /// 1 result, that result replaces all three at index 5, which is errFunc + 1.
        /// </summary>
        public SLGGame.GuiWndApparatusUpgradeItem __Gen_Delegate_Imp1780(object p0,object p1)
        {
            // The lock serializes use of the shared Lua state. Without it, two threads could
            // interleave pushes and pops on the same stack and read each other's values.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func puts the handler referenced by errorFuncRef on the stack and
                // returns its index. Every later position is computed from that index, so it must
                // be taken before anything else is pushed.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must sit directly above the handler and below its arguments,
                // because lua_pcall takes the callee from the slot just beneath the arguments it
                // counts.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny picks the Lua representation from the runtime value. p0 and p1 go on in
                // parameter order and become the Lua function's first and second arguments.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // The 2 and 1 must match the pushes above and the number of results read below.
                // lua_pcall pads missing results with nil and drops extra ones, so on a zero
                // status the slot at errFunc + 1 exists even if Lua returned nothing.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                // A non-zero status means the Lua side raised an error. errFunc - 1 is the stack
                // height before this method pushed anything, and it is handed over so the stack
                // can be brought back to that height.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the Lua value at errFunc + 1 to the requested type. This must
                // happen before the stack reset, because the value is popped afterwards.
                SLGGame.GuiWndApparatusUpgradeItem __gen_ret = (SLGGame.GuiWndApparatusUpgradeItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndApparatusUpgradeItem));
                // Setting the top to errFunc - 1 pops the result and the error handler together,
                // restoring the height seen on entry (3 in the example above).
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void variant that passes p0, an EnumItemType and an int. It asks lua_pcall for no
        /// results, so nothing is read before the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp1781(object p0,SLGGame.RefData.EnumItemType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The enum is pushed through the translator's pusher for EnumItemType rather than
                // PushAny, matching the declared parameter type.
                translator.PushSLGGameRefDataEnumItemType(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // Zero results are requested, so after a successful call only the handler remains
                // above the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // This reset is the only cleanup on the success path. Skipping it would leave the
                // handler on the shared stack and shift errFunc for the next call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same two-argument, one-result sequence as the first method, with the result converted to
        /// GuiWndAstrologResearchUpgradeItem.
        /// </summary>
        public SLGGame.GuiWndAstrologResearchUpgradeItem __Gen_Delegate_Imp1782(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GuiWndAstrologResearchUpgradeItem __gen_ret = (SLGGame.GuiWndAstrologResearchUpgradeItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndAstrologResearchUpgradeItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SkillLevel through translator.Get with an out variable rather than GetObject
        /// plus a cast. The value is still read from errFunc + 1 before the stack is reset.
        /// </summary>
        public SLGGame.RefData.SkillLevel __Gen_Delegate_Imp1783(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.RefData.SkillLevel __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four objects in, one BuildingBubble out. With an entry height of h, the arguments occupy
        /// h + 3 to h + 6 and the single result ends up at h + 2, which is errFunc + 1.
        /// </summary>
        public SLGGame.BuildingBubble __Gen_Delegate_Imp1784(object p0,object p1,object p2,object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                // The argument count 4 must change together with the pushes if a parameter is
                // added or removed. A mismatch makes lua_pcall take the wrong slot as the
                // function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.BuildingBubble __gen_ret = (SLGGame.BuildingBubble)translator.GetObject(L, errFunc + 1, typeof(SLGGame.BuildingBubble));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes object and Vector3 arguments. The two Vector3 values go through
        /// PushUnityEngineVector3, and the Lua function receives five arguments in parameter order
        /// and returns a ResourcesPart.
        /// </summary>
        public SLGGame.ResourcesPart __Gen_Delegate_Imp1785(object p0,object p1,UnityEngine.Vector3 p2,UnityEngine.Vector3 p3,object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Stack order is parameter order, so p2 and p3 must keep their places between p1
                // and p4.
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.ResourcesPart __gen_ret = (SLGGame.ResourcesPart)translator.GetObject(L, errFunc + 1, typeof(SLGGame.ResourcesPart));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-object call whose result is converted to ResourcesBubbleIndex with GetObject and a
        /// cast.
        /// </summary>
        public ResourcesBubbleIndex __Gen_Delegate_Imp1786(object p0,object p1,object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ResourcesBubbleIndex __gen_ret = (ResourcesBubbleIndex)translator.GetObject(L, errFunc + 1, typeof(ResourcesBubbleIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form of the call above, with the same ResourcesBubbleIndex result
        /// conversion.
        /// </summary>
        public ResourcesBubbleIndex __Gen_Delegate_Imp1787(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ResourcesBubbleIndex __gen_ret = (ResourcesBubbleIndex)translator.GetObject(L, errFunc + 1, typeof(ResourcesBubbleIndex));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning BuildingBubble. It shares its result type with the
        /// four-argument method earlier, but the Lua function receives only p0 and p1.
        /// </summary>
        public SLGGame.BuildingBubble __Gen_Delegate_Imp1788(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.BuildingBubble __gen_ret = (SLGGame.BuildingBubble)translator.GetObject(L, errFunc + 1, typeof(SLGGame.BuildingBubble));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning ResourcesPart, following the same sequence as the other
        /// object-returning methods.
        /// </summary>
        public SLGGame.ResourcesPart __Gen_Delegate_Imp1789(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.ResourcesPart __gen_ret = (SLGGame.ResourcesPart)translator.GetObject(L, errFunc + 1, typeof(SLGGame.ResourcesPart));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int. p1 goes through the EnumBuildingType pusher and p2 as an integer, and
        /// xlua_tointeger reads the result at errFunc + 1 before lua_settop discards it.
        /// </summary>
        public int __Gen_Delegate_Imp1790(object p0,SLGGame.RefData.EnumBuildingType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumBuildingType(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // If the Lua function returns nothing, this slot holds the nil that lua_pcall
                // supplies for the one requested result.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes p0 and an EnumBuildingType through its dedicated pusher, then converts the single
        /// result to a UnityEngine.Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp1791(object p0,SLGGame.RefData.EnumBuildingType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumBuildingType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning GuiWndBuildingLevelItem through GetObject and a cast.
        /// </summary>
        public SLGGame.GuiWndBuildingLevelItem __Gen_Delegate_Imp1792(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GuiWndBuildingLevelItem __gen_ret = (SLGGame.GuiWndBuildingLevelItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndBuildingLevelItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call whose EnumItemType result is read with translator.Get into an out
        /// variable, the reading counterpart of the EnumItemType pusher used in the void method
        /// near the top.
        /// </summary>
        public SLGGame.RefData.EnumItemType __Gen_Delegate_Imp1793(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.RefData.EnumItemType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments alternating object and Vector3, with one ResourcesPart result. The order
        /// differs from the five-argument ResourcesPart method, so their argument lists are not
        /// interchangeable.
        /// </summary>
        public SLGGame.ResourcesPart __Gen_Delegate_Imp1794(object p0,UnityEngine.Vector3 p1,object p2,UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.ResourcesPart __gen_ret = (SLGGame.ResourcesPart)translator.GetObject(L, errFunc + 1, typeof(SLGGame.ResourcesPart));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with an object, a Vector3 and two more objects. No result is requested, so
        /// only the stack reset follows a successful call.
        /// </summary>
        public void __Gen_Delegate_Imp1795(object p0,UnityEngine.Vector3 p1,object p2,object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void call passing an SLGBuildingAreaColorType through the translator's pusher for that
        /// type.
        /// </summary>
        public void __Gen_Delegate_Imp1796(object p0,SLGGame.SLGBuildingAreaColorType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBuildingAreaColorType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One-argument call returning WCGBuildingAreaView through GetObject and a cast.
        /// </summary>
        public WCGBuildingAreaView __Gen_Delegate_Imp1797(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGBuildingAreaView __gen_ret = (WCGBuildingAreaView)translator.GetObject(L, errFunc + 1, typeof(WCGBuildingAreaView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call whose two floats are pushed with lua_pushnumber as Lua numbers. The object
        /// arguments sit before and after them in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1798(object p0,float p1,float p2,object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The long goes through lua_pushint64 and the two ints through xlua_pushinteger, each with
        /// its own pusher. Five arguments are passed in total and no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1799(object p0,long p1,int p2,int p3,UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void call with an object, a long, a bool and a Vector3. lua_pushboolean maps the bool to
        /// a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1800(object p0,long p1,bool p2,UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void call combining the area color enum with a Vector3: three arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp1801(object p0,SLGGame.SLGBuildingAreaColorType p1,UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBuildingAreaColorType(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns an int from a call that passes a BuildingInfo through translator.Push, the
        /// overload chosen for that parameter type, followed by an int.
        /// </summary>
        public int __Gen_Delegate_Imp1802(object p0,SLGGame.RefData.BuildingInfo p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form of the method above without the trailing int. The int result is read
        /// the same way, from errFunc + 1.
        /// </summary>
        public int __Gen_Delegate_Imp1803(object p0,SLGGame.RefData.BuildingInfo p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument call returning CityBuildGuiWndBuildingShopItem.
        /// </summary>
        public SLGGame.CityBuildGuiWndBuildingShopItem __Gen_Delegate_Imp1804(object p0,object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.CityBuildGuiWndBuildingShopItem __gen_ret = (SLGGame.CityBuildGuiWndBuildingShopItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.CityBuildGuiWndBuildingShopItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call passing an EnumBuildAttributeType through its dedicated pusher, followed by an
        /// int.
        /// </summary>
        public void __Gen_Delegate_Imp1805(object p0,SLGGame.RefData.EnumBuildAttributeType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumBuildAttributeType(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a bool. lua_toboolean follows Lua truth rules: nil or false give false, and any
        /// other value, including 0, gives true. A Lua function that returns nothing therefore
        /// yields false here.
        /// </summary>
        public bool __Gen_Delegate_Imp1806(object p0,SLGGame.RefData.BuildingInfo p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with a Vector3 and two bools pushed in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1807(object p0,UnityEngine.Vector3 p1,bool p2,bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Asks lua_pcall for two results, one for the bool return and one for the out parameter.
        /// The first Lua return value, at errFunc + 1, becomes the bool, and the second, at errFunc
        /// + 2, fills p2.
        /// </summary>
        public bool __Gen_Delegate_Imp1808(object p0,UnityEngine.Vector2 p1,out UnityEngine.RaycastHit p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                // With an entry height of h, the two results land at h + 2 and h + 3. If Lua
                // returns only one value, the second slot holds nil.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Both reads must come before lua_settop, which discards both results along with
                // the handler.
                translator.Get(L, errFunc + 2, out p2);
                // The first result is read under Lua truth rules, so only nil or false make this
                // false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void call with two Vector3 values and a float, the float pushed as a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp1809(object p0,UnityEngine.Vector3 p1,UnityEngine.Vector3 p2,float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaDLL.Lua.lua_pushnumber(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments with a Vector3 in third place, returning a CityBuildingView. The next two
        /// methods return the same type from different argument lists.
        /// </summary>
        public SLGGame.CityBuildingView __Gen_Delegate_Imp1810(object p0,object p1,UnityEngine.Vector3 p2,object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.CityBuildingView __gen_ret = (SLGGame.CityBuildingView)translator.GetObject(L, errFunc + 1, typeof(SLGGame.CityBuildingView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-object variant returning CityBuildingView through GetObject and a cast.
        /// </summary>
        public SLGGame.CityBuildingView __Gen_Delegate_Imp1811(object p0,object p1,object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.CityBuildingView __gen_ret = (SLGGame.CityBuildingView)translator.GetObject(L, errFunc + 1, typeof(SLGGame.CityBuildingView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and a bool and converts the single result to CityBuildingView. On
        /// success it leaves the stack at its entry height, like every method here.
        /// </summary>
        public SLGGame.CityBuildingView __Gen_Delegate_Imp1812(object p0,object p1,bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.CityBuildingView __gen_ret = (SLGGame.CityBuildingView)translator.GetObject(L, errFunc + 1, typeof(SLGGame.CityBuildingView));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
