/*
 * Lets C# code call a Lua function through fixed, typed signatures. Each method pushes its
 * arguments onto the shared Lua stack in parameter order, runs the function this bridge references
 * with lua_pcall under an error handler, and converts any returned value back to a C# value. All
 * methods hold luaEnv.luaEnvLock for the whole exchange and use the same raw state and translator,
 * so calls from different threads run one at a time. Each follows the same order: handler,
 * function, arguments, call, error check, result read, stack reset. On success the stack is left
 * at the height it had on entry.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    
    
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function as f(p0, p1, p2) and reads no result. p0 goes through
        /// PushAny because its static type is object, p1 through the Push overload the compiler
        /// picks from its static EquipRes type, and p2 through the integer push.
        /// </summary>
        public void __Gen_Delegate_Imp1914(object p0, SLGGame.RefData.EquipRes p1, int p2)
        {
            // This lock is the environment-wide one shared by every bridge method. C# locks are
            // reentrant, so a Lua callback that invokes another bridge method on the same thread
            // does not deadlock.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its stack index. For
                // example, with 5 values already on the stack the handler lands at 6, so errFunc
                // is 6, the function goes to 7 and the arguments go to 8, 9 and 10.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Fetches the Lua function this bridge wraps from the registry. It must sit
                // directly above the handler so that lua_pcall finds it just below the three
                // arguments.
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                // lua_pcall pops the function and its 3 arguments and, with 0 results requested,
                // pushes nothing on success, which leaves the handler on top at errFunc. Passing
                // errFunc makes a Lua error run the handler before control returns here.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Drops the handler and anything above it, which restores the stack to its height
                // on entry: 5 in the example above. Without this the stack would grow by one slot
                // per call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same call shape as the method above, but the bool is pushed as a Lua boolean in the
        /// middle position. The push order on the stack must match the Lua function's parameter
        /// order.
        /// </summary>
        public void __Gen_Delegate_Imp1915(object p0, bool p1, SLGGame.RefData.FateDoc p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                translator.Push(L, p2);
                // The layout is again handler, function, then three arguments: the function sits
                // at errFunc + 1 and the arguments at errFunc + 2 through errFunc + 4.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// A single-argument call that expects one result and hands it back to the caller as a
        /// GUIWndSubEquipResonance.
        /// </summary>
        public SLGGame.GUIWndSubEquipResonance __Gen_Delegate_Imp1916(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Asking for exactly 1 result makes Lua pad with nil or drop extra values. The
                // result therefore always lands in the slot the function occupied, errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator converts the Lua value at errFunc + 1 to the requested type. The
                // explicit cast throws InvalidCastException if the object that comes back has an
                // unrelated type. The value must be read before the settop below discards it.
                SLGGame.GUIWndSubEquipResonance __gen_ret = (SLGGame.GUIWndSubEquipResonance)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubEquipResonance));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A two-argument call with no result. Telling lua_pcall 2 makes it take p0 and p1 as the
        /// arguments and the slot below them as the function.
        /// </summary>
        public void __Gen_Delegate_Imp1917(object p0, SLGGame.RefData.FateDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns the Lua function's answer for the pair (p0, p1) as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1918(object p0, SLGGame.RefData.FateDoc p1)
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
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. A Lua
                // function that returns 0 or an empty string yields true here. One that returns
                // nothing yields false, because the missing result is padded with nil.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Both leading parameters are typed object, so they go through PushAny because only their
        /// runtime type is known.
        /// </summary>
        public void __Gen_Delegate_Imp1919(object p0, object p1, SLGGame.HeroFateNumType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The enum argument uses the translator's push method dedicated to HeroFateNumType
                // rather than the general PushAny path.
                translator.PushSLGGameHeroFateNumType(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// A seven-argument call with no result. Ints, objects and a bool are interleaved, so every
        /// push must stay in parameter order for the Lua side to receive the values by position.
        /// </summary>
        public void __Gen_Delegate_Imp1920(object p0, int p1, int p2, object p3, object p4, bool p5, int p6)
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
                translator.PushAny(L, p3);
                translator.PushAny(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.xlua_pushinteger(L, p6);
                // The count 7 must equal the number of pushes above. A mismatch would make
                // lua_pcall treat the wrong stack slot as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Another seven-argument call with no result. The StratocracySkill record takes the typed
        /// Push overload, while the three ints and two bools use the raw Lua push functions.
        /// </summary>
        public void __Gen_Delegate_Imp1921(object p0, int p1, SLGGame.RefData.StratocracySkill p2, int p3, int p4, bool p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.xlua_pushinteger(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                LuaDLL.Lua.lua_pushboolean(L, p6);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes two untyped arguments to Lua and returns the single result as a
        /// GUIWndBattleShadowDetailItem.
        /// </summary>
        public SLGGame.GUIWndBattleShadowDetailItem __Gen_Delegate_Imp1922(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndBattleShadowDetailItem __gen_ret = (SLGGame.GUIWndBattleShadowDetailItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndBattleShadowDetailItem));
                // Resetting to errFunc - 1 removes the handler and the result slot together in one
                // step.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A two-argument call with no result, whose second argument is a GrandMapTitle record
        /// pushed with its typed overload.
        /// </summary>
        public void __Gen_Delegate_Imp1923(object p0, SLGGame.RefData.GrandMapTitle p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same two-argument, one-result shape as the shadow detail method, differing only in the
        /// type the result is converted to.
        /// </summary>
        public SLGGame.GUIWndKingdomGuildTitleSelectItem __Gen_Delegate_Imp1924(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The type passed to GetObject and the cast target are the same type. Changing one
                // without the other would make the conversion fail at run time.
                SLGGame.GUIWndKingdomGuildTitleSelectItem __gen_ret = (SLGGame.GUIWndKingdomGuildTitleSelectItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndKingdomGuildTitleSelectItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Forwards p0 and p1 unchanged through PushAny and returns the Lua result converted to a
        /// GUIWndKingdomPersonalTitleItem.
        /// </summary>
        public SLGGame.GUIWndKingdomPersonalTitleItem __Gen_Delegate_Imp1925(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndKingdomPersonalTitleItem __gen_ret = (SLGGame.GUIWndKingdomPersonalTitleItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndKingdomPersonalTitleItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses the same stack steps as the method above, with GUIWndKingdomPersonalTitleSelectItem
        /// as the result type.
        /// </summary>
        public SLGGame.GUIWndKingdomPersonalTitleSelectItem __Gen_Delegate_Imp1926(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndKingdomPersonalTitleSelectItem __gen_ret = (SLGGame.GUIWndKingdomPersonalTitleSelectItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndKingdomPersonalTitleSelectItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two untyped arguments and returns one GUIWndBuildingSetJobItem. The push, call,
        /// read and reset steps all run inside the environment lock.
        /// </summary>
        public SLGGame.GUIWndBuildingSetJobItem __Gen_Delegate_Imp1927(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndBuildingSetJobItem __gen_ret = (SLGGame.GUIWndBuildingSetJobItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndBuildingSetJobItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a HeroInfoTogType through its dedicated push method, followed by a bool flag. No
        /// result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1928(object p0, SLGGame.HeroInfoTogType p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameHeroInfoTogType(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Asks Lua for a yes/no answer about an EnumEquipSlot value. The answer is read with Lua
        /// truthiness, as in the other bool-returning methods.
        /// </summary>
        public bool __Gen_Delegate_Imp1929(object p0, SLGGame.RefData.EnumEquipSlot p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumEquipSlot(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a List of ItemReward from Lua for two untyped arguments and an EnumActorCampType
        /// value.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.ItemReward> __Gen_Delegate_Imp1930(object p0, object p1, SLGGame.RefData.EnumActorCampType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameRefDataEnumActorCampType(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the result to the generic List type. The cast fails with
                // InvalidCastException if the translator produces an object that is not such a
                // list.
                System.Collections.Generic.List<SLGGame.ItemReward> __gen_ret = (System.Collections.Generic.List<SLGGame.ItemReward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.ItemReward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Identical to the camp-type variant, except that the third argument is an
        /// EnumArmyKindType pushed through its own translator method.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.ItemReward> __Gen_Delegate_Imp1931(object p0, object p1, SLGGame.RefData.EnumArmyKindType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameRefDataEnumArmyKindType(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<SLGGame.ItemReward> __gen_ret = (System.Collections.Generic.List<SLGGame.ItemReward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.ItemReward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A six-argument call that mixes untyped objects, a float, a HeroStar record, an attribute
        /// enum and a bool. No result is read.
        /// </summary>
        public void __Gen_Delegate_Imp1932(object p0, object p1, float p2, SLGGame.RefData.HeroStar p3, SLGGame.RefData.EnumAttribute p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The float widens to a double for Lua. 1.5f arrives as exactly 1.5, while 0.1f
                // arrives as about 0.10000000149 because the float's rounding is kept.
                LuaDLL.Lua.lua_pushnumber(L, p2);
                translator.Push(L, p3);
                translator.PushSLGGameRefDataEnumAttribute(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                // The count 6 matches the six pushes from p0 through p5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes three arguments and returns one GUIWndSubHeroFate. The enum goes through the same
        /// dedicated push as in the no-result HeroFateNumType method.
        /// </summary>
        public SLGGame.GUIWndSubHeroFate __Gen_Delegate_Imp1933(object p0, object p1, SLGGame.HeroFateNumType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushSLGGameHeroFateNumType(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndSubHeroFate __gen_ret = (SLGGame.GUIWndSubHeroFate)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubHeroFate));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two untyped arguments and returns one GUIWndHeroSelectNewItem.
        /// </summary>
        public SLGGame.GUIWndHeroSelectNewItem __Gen_Delegate_Imp1934(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndHeroSelectNewItem __gen_ret = (SLGGame.GUIWndHeroSelectNewItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroSelectNewItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a GUIWndBackpackItem for two untyped arguments. A sibling method below takes a
        /// long in place of the second object.
        /// </summary>
        public SLGGame.GUIWndBackpackItem __Gen_Delegate_Imp1935(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndBackpackItem __gen_ret = (SLGGame.GUIWndBackpackItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndBackpackItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ItemTogType value sits between two untyped arguments, so its push comes second to
        /// keep the positional order.
        /// </summary>
        public void __Gen_Delegate_Imp1936(object p0, SLGGame.ItemTogType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameItemTogType(L, p1);
                translator.PushAny(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes p0 and a 64-bit value to Lua and converts the one result to a GUIWndBackpackItem.
        /// </summary>
        public SLGGame.GUIWndBackpackItem __Gen_Delegate_Imp1937(object p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The long uses the 64-bit push rather than the integer push used for int
                // parameters elsewhere. A value such as 3000000000, which is above int.MaxValue,
                // is therefore passed without narrowing.
                LuaDLL.Lua.lua_pushint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndBackpackItem __gen_ret = (SLGGame.GUIWndBackpackItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndBackpackItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the string Lua produces from an untyped object, an EnumBuffValueType value and
        /// an int.
        /// </summary>
        public string __Gen_Delegate_Imp1938(object p0, SLGGame.RefData.EnumBuffValueType p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumBuffValueType(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tostring accepts a string or a number result, converting a number to text,
                // so the integer 5 becomes "5". For other Lua values the Lua API gives no string.
                // The read must run before settop discards the result slot.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A bool-returning check keyed on an EnumItemButton value. As with the other bool results,
        /// any Lua value except nil and false counts as true.
        /// </summary>
        public bool __Gen_Delegate_Imp1939(object p0, SLGGame.RefData.EnumItemButton p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumItemButton(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The shortest no-result shape here: one untyped argument and one ItemTogType value.
        /// </summary>
        public void __Gen_Delegate_Imp1940(object p0, SLGGame.ItemTogType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameItemTogType(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Adds a trailing bool to the previous shape, so lua_pcall is told 3 arguments instead of
        /// 2.
        /// </summary>
        public void __Gen_Delegate_Imp1941(object p0, SLGGame.ItemTogType p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameItemTogType(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// A three-argument call with no result, with an EnumItemType placed between two untyped
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp1942(object p0, SLGGame.RefData.EnumItemType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumItemType(L, p1);
                translator.PushAny(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes two untyped arguments and returns one GUIWndItemUseItem.
        /// </summary>
        public SLGGame.GUIWndItemUseItem __Gen_Delegate_Imp1943(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndItemUseItem __gen_ret = (SLGGame.GUIWndItemUseItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndItemUseItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A five-argument call whose last three parameters are separate bools pushed in order. Lua
        /// receives them as three boolean parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1944(object p0, object p1, bool p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                // The count 5 covers p0, p1 and the three flags.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes one untyped argument and returns one GUIWndSubSourceItem. The result still sits at
        /// errFunc + 1, as in the two-argument methods, because the call consumes the arguments.
        /// </summary>
        public SLGGame.GUIWndSubSourceItem __Gen_Delegate_Imp1945(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndSubSourceItem __gen_ret = (SLGGame.GUIWndSubSourceItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubSourceItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a GUIWndResBundleUseItem and, like the other methods, leaves the stack at its
        /// entry height before returning.
        /// </summary>
        public SLGGame.GUIWndResBundleUseItem __Gen_Delegate_Imp1946(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndResBundleUseItem __gen_ret = (SLGGame.GUIWndResBundleUseItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndResBundleUseItem));
                // Restoring the stack before the lock is released means the next caller starts
                // from the same stack height this call found.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
