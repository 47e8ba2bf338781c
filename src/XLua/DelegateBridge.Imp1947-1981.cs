/*
 * Each method lets a C# delegate call one Lua function, the one held by luaReference, inside the
 * environment luaEnv. The method takes the environment lock and pushes the error handler named by
 * errorFuncRef. It then pushes the function and converts every C# argument onto the Lua stack. It
 * runs lua_pcall, converts any results back to C# values or out parameters, and resets the stack
 * to its depth before the call. The order matters: handler, then function, then arguments, then
 * the call, then reading results, then lua_settop, because the results are only on the stack until
 * that reset.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        
        /// <summary>
        /// Calls the Lua function with three arguments and asks lua_pcall for zero results, so
        /// anything the Lua side returns is dropped. The enum goes through its own translator
        /// pusher and the flag is pushed as a native Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1947(object p0, SLGGame.RefData.EnumItemType p1, bool p2)
        {
            // The Lua state behind rawL is shared by every bridge method that locks
            // luaEnv.luaEnvLock, so the lock keeps these stack pushes and pops from interleaving
            // across threads. C# lock is re-entrant, so the same thread can enter again without
            // deadlocking.
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                // The returned value is the stack slot where the error handler now sits, so
                // errFunc - 1 is the stack top from before this call. For example, if the stack
                // held 3 values, the handler lands at 4, errFunc is 4 and the later reset goes
                // back to 3.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The function must be pushed after the handler and before any argument, because
                // lua_pcall expects the function directly below its nargs arguments.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameRefDataEnumItemType(L, p1);
    			LuaAPI.lua_pushboolean(L, p2);
                
    			// Pops the function and its three arguments. On success it leaves no results,
    			// because nresults is 0. On a Lua error it leaves the handler's output above
    			// errFunc instead.
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                // A nonzero status means the Lua side raised an error. ThrowExceptionFromError is
                // passed errFunc - 1, the stack depth from before this call.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Pops the error handler, returning the stack to the caller's depth. Without this
				// reset, each call would leave one extra slot behind and the stack would keep
				// growing.
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Four arguments, each in its own form. The first goes through PushAny, which picks a
        /// conversion by runtime type. HeroRune goes through the translator's general Push, the int
        /// through xlua_pushinteger, and the last object again through PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1948(object p0, SLGGame.RefData.HeroRune p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			LuaAPI.xlua_pushinteger(L, p2);
    			translator.PushAny(L, p3);
                
    			// The 4 must match the number of values pushed after the function. Adding or
    			// removing a push without changing this count would shift which stack slot Lua
    			// takes as the function.
    			int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Calls the Lua function with one argument and converts its single return value to
        /// GUIWndAttribute.
        /// </summary>
        public SLGGame.GUIWndAttribute __Gen_Delegate_Imp1949(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
    			// With nresults 1, Lua pads a missing return with nil and drops any extra returns.
    			// So exactly one value sits at errFunc + 1, the slot the function occupied before
    			// the call.
    			int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The explicit cast from object raises InvalidCastException if GetObject yields an
                // object of some other type.
                SLGGame.GUIWndAttribute __gen_ret = (SLGGame.GUIWndAttribute)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndAttribute));
				// The result must be read before this reset, because lua_settop discards both the
				// handler and the result slot.
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Three arguments: the receiver object, a HeroRuneStage pushed by the general Push, and a
        /// second object through PushAny. No result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1950(object p0, SLGGame.RefData.HeroRuneStage p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			translator.PushAny(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Pushes two ints and an ActivationStatus enum after the object and discards any Lua
        /// return value.
        /// </summary>
        public void __Gen_Delegate_Imp1951(object p0, int p1, int p2, SLGGame.ActivationStatus p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			// Both int parameters go through xlua_pushinteger in order, so p1 becomes the
    			// second Lua argument and p2 the third.
    			LuaAPI.xlua_pushinteger(L, p1);
    			LuaAPI.xlua_pushinteger(L, p2);
    			translator.PushSLGGameActivationStatus(L, p3);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Worked trace: with 5 values on the stack, the handler goes to 6 (errFunc = 6), the
        /// function to 7, and p0 and p1 to 8 and 9. After lua_pcall(L, 2, 1, ...) the single result
        /// is at 7, which is errFunc + 1. The final reset returns the stack to 5.
        /// </summary>
        public SLGGame.GUIWndRuneItem __Gen_Delegate_Imp1952(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			LuaAPI.xlua_pushinteger(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read from errFunc + 1 because lua_pcall replaces the function and
                // its arguments with the result starting at the function's old slot.
                SLGGame.GUIWndRuneItem __gen_ret = (SLGGame.GUIWndRuneItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndRuneItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Same argument pattern as the four-argument HeroRune method, minus its trailing object:
        /// receiver, HeroRune and int, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp1953(object p0, SLGGame.RefData.HeroRune p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			LuaAPI.xlua_pushinteger(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// One argument in, one result out, converted and cast to GUIWndSubLevel before the stack
        /// is reset.
        /// </summary>
        public SLGGame.GUIWndSubLevel __Gen_Delegate_Imp1954(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndSubLevel __gen_ret = (SLGGame.GUIWndSubLevel)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubLevel));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Passes the object and an EnumDungeonsType through its dedicated pusher, and keeps no
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp1955(object p0, SLGGame.RefData.EnumDungeonsType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Four arguments in, one result out. For example, with the stack top at 10, errFunc is 11,
        /// the function sits at 12 and its arguments at 13 to 16. After the call the GameObject
        /// result is at 12.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp1956(object p0, SLGGame.RefData.EnumDungeonsType p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p1);
    			LuaAPI.xlua_pushinteger(L, p2);
    			LuaAPI.xlua_pushinteger(L, p3);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast to GameObject raises InvalidCastException if the converted Lua value is
                // another type.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Returns a bool from the Lua function given the object and a dungeon type.
        /// </summary>
        public bool __Gen_Delegate_Imp1957(object p0, SLGGame.RefData.EnumDungeonsType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth rules: nil and false give false, and every other
                // value gives true, including 0. A Lua function that returns nothing therefore
                // reads as false, because the missing result is padded with nil.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Like the bool-returning dungeon-type method above, but converts the single result to
        /// GUIWndSubChapter through GetObject and a cast.
        /// </summary>
        public SLGGame.GUIWndSubChapter __Gen_Delegate_Imp1958(object p0, SLGGame.RefData.EnumDungeonsType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndSubChapter __gen_ret = (SLGGame.GUIWndSubChapter)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubChapter));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// ChapterStruct is pushed by the general Push, and the Lua result is read with Lua truth
        /// rules, so only nil or false yield false.
        /// </summary>
        public bool __Gen_Delegate_Imp1959(object p0, SLGGame.ChapterStruct p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Two arguments, the object and a NormalReward pushed by the general Push, and no result
        /// kept.
        /// </summary>
        public void __Gen_Delegate_Imp1960(object p0, SLGGame.RefData.NormalReward p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Same two-argument, no-result pattern, with a LevelDoc as the second argument.
        /// </summary>
        public void __Gen_Delegate_Imp1961(object p0, SLGGame.RefData.LevelDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Four arguments: the object, a ChapterDoc through Push, the dungeon type through its enum
        /// pusher and a Lua boolean. The count 4 below matches these pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1962(object p0, SLGGame.RefData.ChapterDoc p1, SLGGame.RefData.EnumDungeonsType p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p2);
    			LuaAPI.lua_pushboolean(L, p3);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Both parameters are typed object and go through PushAny. The single result is cast to
        /// GUIWndHeroUpgradeItem.
        /// </summary>
        public SLGGame.GUIWndHeroUpgradeItem __Gen_Delegate_Imp1963(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndHeroUpgradeItem __gen_ret = (SLGGame.GUIWndHeroUpgradeItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroUpgradeItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Same two-object pattern as the previous method, with the result cast to
        /// GUIWndLevelRewardItem.
        /// </summary>
        public SLGGame.GUIWndLevelRewardItem __Gen_Delegate_Imp1964(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndLevelRewardItem __gen_ret = (SLGGame.GUIWndLevelRewardItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndLevelRewardItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Three arguments: the object, a ChapterDoc and the dungeon type. This is the
        /// four-argument ChapterDoc method without its trailing boolean.
        /// </summary>
        public void __Gen_Delegate_Imp1965(object p0, SLGGame.RefData.ChapterDoc p1, SLGGame.RefData.EnumDungeonsType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			translator.PushSLGGameRefDataEnumDungeonsType(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Passes a LevelDoc between two objects. The 3 in lua_pcall counts the object, the
        /// LevelDoc and the trailing object.
        /// </summary>
        public void __Gen_Delegate_Imp1966(object p0, SLGGame.RefData.LevelDoc p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			translator.PushAny(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Pushes a float and then an int after the object, with no result kept.
        /// </summary>
        public void __Gen_Delegate_Imp1967(object p0, float p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			// lua_pushnumber stores the float as a Lua number. The float is widened on the
    			// way, so its value is kept, though Lua code will see the float's rounding, not a
    			// decimal literal.
    			LuaAPI.lua_pushnumber(L, p1);
    			LuaAPI.xlua_pushinteger(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Two objects in, one result out. The type named here has no namespace prefix, unlike the
        /// SLGGame types around it.
        /// </summary>
        public WCGPGUIWndSDKLoginGridItem __Gen_Delegate_Imp1968(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // As in the other object-returning methods, the value at errFunc + 1 is converted
                // for this type and cast, and the cast throws if the type differs.
                WCGPGUIWndSDKLoginGridItem __gen_ret = (WCGPGUIWndSDKLoginGridItem)translator.GetObject(L, errFunc + 1, typeof(WCGPGUIWndSDKLoginGridItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Two objects in, one result out, cast to WCGPGUIWndAcountGridItem before the reset.
        /// </summary>
        public SLGGame.WCGPGUIWndAcountGridItem __Gen_Delegate_Imp1969(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGPGUIWndAcountGridItem __gen_ret = (SLGGame.WCGPGUIWndAcountGridItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGPGUIWndAcountGridItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Pushes the object, a float as a Lua number and a second object through PushAny, and
        /// keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1970(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			LuaAPI.lua_pushnumber(L, p1);
    			translator.PushAny(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Five arguments, the most of any method here: three objects through PushAny, an int
        /// through xlua_pushinteger, and a StructCommonResource through the general Push.
        /// </summary>
        public void __Gen_Delegate_Imp1971(object p0, object p1, object p2, int p3, SLGGame.RefData.StructCommonResource p4)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
    			translator.PushAny(L, p2);
    			LuaAPI.xlua_pushinteger(L, p3);
    			translator.Push(L, p4);
                
    			// nargs is 5 to match the five values pushed after the function.
    			int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// MailBattleResult goes through its dedicated enum pusher after the two objects. No result
        /// is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1972(object p0, object p1, SLGGame.MailBattleResult p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
    			translator.PushSLGGameMailBattleResult(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Same shape as the MailBattleResult method, with ShareReportSourceType pushed by its own
        /// pusher as the third argument.
        /// </summary>
        public void __Gen_Delegate_Imp1973(object p0, object p1, SLGGame.ShareReportSourceType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
    			translator.PushSLGGameShareReportSourceType(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Returns a List of MailInfo built from the one Lua result.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.MailInfo> __Gen_Delegate_Imp1974(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is asked for the list type and the result is cast. If the converted
                // value is not that list type, the cast raises InvalidCastException.
                System.Collections.Generic.List<SLGGame.MailInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.MailInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.MailInfo>));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// MailMainType goes through its dedicated pusher, followed by a Lua boolean. Any return is
        /// dropped.
        /// </summary>
        public void __Gen_Delegate_Imp1975(object p0, SLGGame.MailMainType p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushSLGGameMailMainType(L, p1);
    			LuaAPI.lua_pushboolean(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Takes a bool between two objects and returns a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1976(object p0, bool p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			LuaAPI.lua_pushboolean(L, p1);
    			translator.PushAny(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Any Lua value other than nil or false reads as true here, so a number or a table
                // also returns true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Two objects in, one result out, cast to GUIWndMailListItem before the stack is reset.
        /// </summary>
        public SLGGame.GUIWndMailListItem __Gen_Delegate_Imp1977(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.PushAny(L, p1);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndMailListItem __gen_ret = (SLGGame.GUIWndMailListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndMailListItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Actor goes through the general Push between two PushAny objects. No result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp1978(object p0, SLGGame.RefData.Actor p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			translator.Push(L, p1);
    			translator.PushAny(L, p2);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// The only method here with out parameters. The Lua function's two return values fill p2
        /// and p3 in order, so the Lua side must return the string first and the guild flag second.
        /// </summary>
        public void __Gen_Delegate_Imp1979(object p0, int p1, out string p2, out SLGGame.RefData.StructGuildFlag p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    			LuaAPI.xlua_pushinteger(L, p1);
                
    			// nresults is 2, so the first return lands at errFunc + 1 and the second at
    			// errFunc + 2. If the Lua function returns fewer values, the missing ones are nil.
    			int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The first Lua return becomes the string out parameter.
                p2 = LuaAPI.lua_tostring(L, errFunc + 1);
                // The translator converts the second return into the StructGuildFlag out
                // parameter.
                translator.Get(L, errFunc + 2, out p3);
                
				// The reset runs only after both out values are read, since it discards both
				// result slots together with the handler.
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// One argument in, one result out, converted and cast to
        /// GUIWndWangchengContentionRanksItem.
        /// </summary>
        public SLGGame.GUIWndWangchengContentionRanksItem __Gen_Delegate_Imp1980(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndWangchengContentionRanksItem __gen_ret = (SLGGame.GUIWndWangchengContentionRanksItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndWangchengContentionRanksItem));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Last method of this range: the object goes in and the single Lua result comes back cast
        /// to SLGGame.Task, after which the stack returns to its depth before the call.
        /// </summary>
        public SLGGame.Task __Gen_Delegate_Imp1981(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			ObjectTranslator translator = luaEnv.translator;
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
    			int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.Task __gen_ret = (SLGGame.Task)translator.GetObject(L, errFunc + 1, typeof(SLGGame.Task));
				LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
    }
}
