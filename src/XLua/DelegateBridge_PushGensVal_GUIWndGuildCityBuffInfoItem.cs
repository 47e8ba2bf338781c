/*
 * Calls one Lua function, held by a registry reference, from C# through a set of strongly typed
 * wrappers, one per delegate signature. Each wrapper converts its C# arguments to Lua values and
 * converts at most one Lua result back. Every wrapper runs the same sequence under the environment
 * lock: push the error handler, push the target function, push the arguments in parameter order,
 * run lua_pcall, turn a non-zero status into a C# exception, read the result from the slot just
 * above the handler, then cut the stack back to its height on entry. The wrappers share the raw
 * Lua state, the translator and the bridge's two registry references, so the push order and the
 * index arithmetic must match the argument and result counts given to lua_pcall.
 */
using System.Collections.Generic;
using UnityEngine;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Runs the wrapped Lua function with one argument and returns its single result converted
        /// to GUIWndGuildCityBuffInfoItem.
        /// </summary>
        public SLGGame.GUIWndGuildCityBuffInfoItem __Gen_Delegate_Imp1880(object p0)
        {
            // The Lua state is shared by everything that uses this environment and is not
            // reentrant across threads, so all stack work happens under luaEnvLock. C# lock
            // semantics release it even when the error path below throws.
            lock (luaEnv.luaEnvLock)
            {
                // Raw pointer to the shared Lua state; every push, call and read below goes
                // through this same stack.
                var L = luaEnv.rawL;
                // Pushes the handler stored under errorFuncRef and returns its absolute stack
                // index. For example, with 3 values already on the stack, the handler lands in
                // slot 4 and errFunc is 4, so errFunc - 1 (3) is the height on entry.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function stored under luaReference directly above the handler, so
                // it sits at errFunc + 1 until the call consumes it.
                LuaDLL.Lua.lua_getref(L, luaReference);
				// PushAny chooses the Lua representation from p0's runtime type, which is why an
				// object parameter can carry any value.
				translator.PushAny(L, p0);
				
                
                // Takes 1 argument and keeps 1 result, with errFunc as the message handler. Lua
                // replaces the function and its argument with the result, so with errFunc = 4 the
                // function (5) and argument (6) become one value at slot 5, which is errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // A non-zero status means the Lua side raised an error; it is turned into a C#
                // exception, and the entry height errFunc - 1 is handed to the helper because the
                // settop below is never reached on this path.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the value at errFunc + 1 toward the declared return type; the explicit
                // cast throws InvalidCastException if the object handed back is of another type.
                SLGGame.GUIWndGuildCityBuffInfoItem __gen_ret = (SLGGame.GUIWndGuildCityBuffInfoItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildCityBuffInfoItem));
                // Drops the handler and the result in one step, restoring the entry height;
                // without it, each call would leave two values behind on the shared stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                // The converted result is held in a C# local, so it stays valid after the stack
                // slot it came from is gone.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form that returns a GUIWndGuildCityItem; p0 and p1 are pushed in order, so
        /// Lua sees them as its first and second parameters.
        /// </summary>
        public SLGGame.GUIWndGuildCityItem __Gen_Delegate_Imp1881(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed before its arguments, because lua_pcall finds it
                // nargs + 1 slots below the top.
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// Second argument goes directly above the first; swapping these two lines would
				// swap the parameters seen by Lua.
				translator.PushAny(L, p1);
				
                
                // The argument count 2 must equal the number of values pushed after the function;
                // any other value would make lua_pcall take the wrong slot as the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The single kept result replaced the function, so it is read at errFunc + 1
                // regardless of how many arguments were passed.
                SLGGame.GUIWndGuildCityItem __gen_ret = (SLGGame.GUIWndGuildCityItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildCityItem));
                // Restores the caller's stack height; this has to come after the read above,
                // because the slot is invalid once the stack is cut.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same two-argument pattern, returning a GUIWndGuildDailyGoalsItem built from the Lua
        /// function's result.
        /// </summary>
        public SLGGame.GUIWndGuildDailyGoalsItem __Gen_Delegate_Imp1882(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                // Lua fills missing results with nil and drops extras, so asking for 1 result
                // always leaves exactly one value at errFunc + 1 on success.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A nil result is still handed to GetObject at the same slot; what comes back for
                // nil depends on the translator.
                SLGGame.GUIWndGuildDailyGoalsItem __gen_ret = (SLGGame.GUIWndGuildDailyGoalsItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildDailyGoalsItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper: passes an object and a GuildGoals value, and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp1883(object p0, SLGGame.RefData.GuildGoals p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The typed parameter uses translator.Push with its declared static type instead
				// of PushAny.
				translator.Push(L, p1);
				
                
                // Result count 0 discards everything the Lua function returns, so after a
                // successful call only the handler remains above the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Pops just the error handler here, because no result was kept; the same errFunc -
                // 1 target works for every result count.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndGuildFlagContainerItem.
        /// </summary>
        public SLGGame.GUIWndGuildFlagContainerItem __Gen_Delegate_Imp1884(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                // errFunc stays the handler's absolute index during the call, since lua_pcall only
                // removes values above it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested type is passed to GetObject as well as used in the cast, so both
                // must name the same declared return type.
                SLGGame.GUIWndGuildFlagContainerItem __gen_ret = (SLGGame.GUIWndGuildFlagContainerItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildFlagContainerItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument wrapper returning a GUIWndSubGuildHelpMyAccItem.
        /// </summary>
        public SLGGame.GUIWndSubGuildHelpMyAccItem __Gen_Delegate_Imp1885(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
                
                // With 1 argument, the function sits at errFunc + 1 and the argument at errFunc +
                // 2 before the call; both are consumed.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the converted object before the stack is trimmed.
                SLGGame.GUIWndSubGuildHelpMyAccItem __gen_ret = (SLGGame.GUIWndSubGuildHelpMyAccItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubGuildHelpMyAccItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument wrapper returning a GUIWndSubGuildHelpOtherAccItem; its structure matches
        /// the wrapper above it, only the result type differs.
        /// </summary>
        public SLGGame.GUIWndSubGuildHelpOtherAccItem __Gen_Delegate_Imp1886(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				// The only argument; an object parameter of null goes through PushAny like any
				// other value.
				translator.PushAny(L, p0);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts and casts the result at errFunc + 1 to the declared type.
                SLGGame.GUIWndSubGuildHelpOtherAccItem __gen_ret = (SLGGame.GUIWndSubGuildHelpOtherAccItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndSubGuildHelpOtherAccItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GuiWndGuildInternalMemberItem.
        /// </summary>
        public SLGGame.GuiWndGuildInternalMemberItem __Gen_Delegate_Imp1887(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                // Two arguments and one kept result, the same stack shape as the other
                // two-argument object-returning wrappers.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion happens while the result is still on the stack; the cast fails only
                // if the object returned is of another type.
                SLGGame.GuiWndGuildInternalMemberItem __gen_ret = (SLGGame.GuiWndGuildInternalMemberItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GuiWndGuildInternalMemberItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndGuildInviteListItem.
        /// </summary>
        public SLGGame.GUIWndGuildInviteListItem __Gen_Delegate_Imp1888(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads slot errFunc + 1, the position the single result occupies after lua_pcall.
                SLGGame.GUIWndGuildInviteListItem __gen_ret = (SLGGame.GUIWndGuildInviteListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildInviteListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper taking an object and a GuildJob.
        /// </summary>
        public void __Gen_Delegate_Imp1889(object p0, SLGGame.GuildJob p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// GuildJob has its own translator push method, used instead of PushAny for this
				// typed parameter.
				translator.PushSLGGameGuildJob(L, p1);
				
                
                // Two arguments and no kept result; every return value of the Lua function is
                // discarded.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Only the handler is left above the entry height, and this removes it.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndGuildJoinListItem.
        /// </summary>
        public SLGGame.GUIWndGuildJoinListItem __Gen_Delegate_Imp1890(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result type is fixed by this wrapper's signature, and GetObject is asked for
                // exactly that type.
                SLGGame.GUIWndGuildJoinListItem __gen_ret = (SLGGame.GUIWndGuildJoinListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildJoinListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndGuildLanguageSelectionItem.
        /// </summary>
        public SLGGame.GUIWndGuildLanguageSelectionItem __Gen_Delegate_Imp1891(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion and cast use the same type, so a mismatch surfaces as an exception
                // from the cast.
                SLGGame.GUIWndGuildLanguageSelectionItem __gen_ret = (SLGGame.GUIWndGuildLanguageSelectionItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildLanguageSelectionItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper taking an object and a NoneGuildTogType.
        /// </summary>
        public void __Gen_Delegate_Imp1892(object p0, SLGGame.NoneGuildTogType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// NoneGuildTogType goes through its own translator push method, not PushAny.
				translator.PushSLGGameNoneGuildTogType(L, p1);
				
                
                // Two arguments pushed, matching the count 2; no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndGuildPubItem.
        /// </summary>
        public SLGGame.GUIWndGuildPubItem __Gen_Delegate_Imp1893(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the one kept result from just above the error handler.
                SLGGame.GUIWndGuildPubItem __gen_ret = (SLGGame.GUIWndGuildPubItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndGuildPubItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument wrapper that returns a bool; the middle argument is an EnumPubTaskRequire
        /// value.
        /// </summary>
        public bool __Gen_Delegate_Imp1894(object p0, SLGGame.RefData.EnumPubTaskRequire p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The middle argument uses its own push method, so the Lua function receives it as
				// its second parameter, between the two object values.
				translator.PushSLGGameRefDataEnumPubTaskRequire(L, p1);
				translator.PushAny(L, p2);
				
                
                // Three arguments and one result; the function sits at errFunc + 1 and the
                // arguments at errFunc + 2 to errFunc + 4 before the call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Uses Lua truthiness rather than a typed conversion: only nil and false give
                // false, so a returned 0 or empty string gives true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument wrapper returning a GUIWndImgText.
        /// </summary>
        public SLGGame.GUIWndImgText __Gen_Delegate_Imp1895(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the result at errFunc + 1, then the stack is trimmed below.
                SLGGame.GUIWndImgText __gen_ret = (SLGGame.GUIWndImgText)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndImgText));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper with three typed parameters and no object parameter: a ScienceTypeValue, an
        /// EnumBuffValueType and a float.
        /// </summary>
        public void __Gen_Delegate_Imp1896(SLGGame.ScienceTypeValue p0, SLGGame.RefData.EnumBuffValueType p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				// The first argument uses translator.Push with its declared type, since this
				// signature has no object parameter.
				translator.Push(L, p0);
				translator.PushSLGGameRefDataEnumBuffValueType(L, p1);
				// The float goes onto the stack as a plain Lua number, widened to the
				// double-precision number type that lua_pushnumber takes.
				LuaDLL.Lua.lua_pushnumber(L, p2);
				
                
                // Three pushed arguments match the count 3; any results are dropped.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndVisitCityItem.
        /// </summary>
        public SLGGame.GUIWndVisitCityItem __Gen_Delegate_Imp1897(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result while it still sits just above the handler.
                SLGGame.GUIWndVisitCityItem __gen_ret = (SLGGame.GUIWndVisitCityItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndVisitCityItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper taking an object and an EnumEquipSlot.
        /// </summary>
        public void __Gen_Delegate_Imp1898(object p0, SLGGame.RefData.EnumEquipSlot p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// EnumEquipSlot has a dedicated push method, which is also used by the
				// three-argument wrapper further down.
				translator.PushSLGGameRefDataEnumEquipSlot(L, p1);
				
                
                // Two arguments pushed, no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper whose result is requested as a Dictionary keyed by EnumAttribute
        /// with float values.
        /// </summary>
        public System.Collections.Generic.Dictionary<SLGGame.RefData.EnumAttribute, float> __Gen_Delegate_Imp1899(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is asked for the whole dictionary type; whether a Lua table or a
                // wrapped C# dictionary comes back depends on the translator, and the cast then
                // checks the exact generic type.
                System.Collections.Generic.Dictionary<SLGGame.RefData.EnumAttribute, float> __gen_ret = (System.Collections.Generic.Dictionary<SLGGame.RefData.EnumAttribute, float>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<SLGGame.RefData.EnumAttribute, float>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper: two objects followed by an EnumEquipSlot.
        /// </summary>
        public void __Gen_Delegate_Imp1900(object p0, object p1, SLGGame.RefData.EnumEquipSlot p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				// Third argument, pushed last so it becomes the Lua function's third parameter.
				translator.PushSLGGameRefDataEnumEquipSlot(L, p2);
				
                
                // Three arguments match the three pushes above; no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndEquipInfoItem.
        /// </summary>
        public SLGGame.GUIWndEquipInfoItem __Gen_Delegate_Imp1901(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Result taken from errFunc + 1 and cast to the declared type.
                SLGGame.GUIWndEquipInfoItem __gen_ret = (SLGGame.GUIWndEquipInfoItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndEquipInfoItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper: two objects followed by an EquipUsageType.
        /// </summary>
        public void __Gen_Delegate_Imp1902(object p0, object p1, SLGGame.EquipUsageType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				// EquipUsageType is pushed through its own method and becomes the third Lua
				// parameter.
				translator.PushSLGGameEquipUsageType(L, p2);
				
                
                // Three pushed arguments, no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndHeroIconListItem.
        /// </summary>
        public SLGGame.GUIWndHeroIconListItem __Gen_Delegate_Imp1903(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads and casts the result before the stack is restored.
                SLGGame.GUIWndHeroIconListItem __gen_ret = (SLGGame.GUIWndHeroIconListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroIconListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndHeroListItem.
        /// </summary>
        public SLGGame.GUIWndHeroListItem __Gen_Delegate_Imp1904(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single result to GUIWndHeroListItem while it is still on the stack.
                SLGGame.GUIWndHeroListItem __gen_ret = (SLGGame.GUIWndHeroListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndHeroManualListItem.
        /// </summary>
        public SLGGame.GUIWndHeroManualListItem __Gen_Delegate_Imp1905(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single result held just above the handler.
                SLGGame.GUIWndHeroManualListItem __gen_ret = (SLGGame.GUIWndHeroManualListItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroManualListItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument wrapper returning a GUIWndHeroSelectItem.
        /// </summary>
        public SLGGame.GUIWndHeroSelectItem __Gen_Delegate_Imp1906(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Same conversion step as the other two-argument wrappers, for this result type.
                SLGGame.GUIWndHeroSelectItem __gen_ret = (SLGGame.GUIWndHeroSelectItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndHeroSelectItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper with five parameters of mixed kinds: an object, two ints, an object and an
        /// EnumActorCampType.
        /// </summary>
        public void __Gen_Delegate_Imp1907(object p0, int p1, int p2, object p3, SLGGame.RefData.EnumActorCampType p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// The int parameters go onto the stack as Lua integers through xlua_pushinteger,
				// not as objects.
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				translator.PushAny(L, p3);
				// Last of the five values; Lua sees the parameters in exactly the order pushed
				// here.
				translator.PushSLGGameRefDataEnumActorCampType(L, p4);
				
                
                // Five arguments sit above the function; with errFunc = 1, the function is in slot
                // 2 and the arguments fill slots 3 to 7.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void wrapper like the one above but without the second object: an object, two ints and
        /// an EnumActorCampType.
        /// </summary>
        public void __Gen_Delegate_Imp1908(object p0, int p1, int p2, SLGGame.RefData.EnumActorCampType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				// The camp type becomes the fourth Lua parameter because it is pushed fourth.
				translator.PushSLGGameRefDataEnumActorCampType(L, p3);
				
                
                // The argument count drops to 4 to match the four pushes.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void wrapper: two objects, then an EnumHeroAttackType and an EnumActorCampType.
        /// </summary>
        public void __Gen_Delegate_Imp1909(object p0, object p1, SLGGame.RefData.EnumHeroAttackType p2, SLGGame.RefData.EnumActorCampType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				// The two enum types each have their own push method, pushed in this order, so the
				// attack type comes before the camp type on the Lua side.
				translator.PushSLGGameRefDataEnumHeroAttackType(L, p2);
				translator.PushSLGGameRefDataEnumActorCampType(L, p3);
				
                
                // Four arguments pushed, no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three-argument wrapper returning a float: two objects and an int.
        /// </summary>
        public float __Gen_Delegate_Imp1910(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				// The int goes onto the stack as a Lua integer, the third parameter.
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result as a Lua number and narrows it from double to float; by Lua's
                // rules a value that is not a number or numeric string reads as 0, so a nil result
                // returns 0f.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Void wrapper: three objects followed by three ints.
        /// </summary>
        public void __Gen_Delegate_Imp1911(object p0, object p1, object p2, int p3, int p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				LuaDLL.Lua.xlua_pushinteger(L, p3);
				LuaDLL.Lua.xlua_pushinteger(L, p4);
				// Sixth and last argument; the three ints keep their C# order as Lua parameters
				// four to six.
				LuaDLL.Lua.xlua_pushinteger(L, p5);
				
                
                // The argument count 6 matches the six pushes; no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void wrapper: an object, three ints, an object and a final int, pushed in that order.
        /// </summary>
        public void __Gen_Delegate_Imp1912(object p0, int p1, int p2, int p3, object p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				LuaDLL.Lua.xlua_pushinteger(L, p3);
				// The second object sits between the int runs, as the fifth Lua parameter.
				translator.PushAny(L, p4);
				LuaDLL.Lua.xlua_pushinteger(L, p5);
				
                
                // Six arguments pushed, no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void wrapper taking an object and a SkillLevel.
        /// </summary>
        public void __Gen_Delegate_Imp1913(object p0, SLGGame.RefData.SkillLevel p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// SkillLevel is passed with translator.Push using its declared type, as GuildGoals
				// is in the earlier wrapper.
				translator.Push(L, p1);
				
                
                // Two arguments, no results kept.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Pops the error handler, leaving the stack at its entry height errFunc - 1.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
