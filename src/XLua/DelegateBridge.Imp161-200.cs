/*
 * Each method lets C# call the Lua function held by this bridge as a typed delegate for one game
 * UI item type. Every call locks the shared Lua environment, pushes the error handler, the
 * referenced function and the arguments, runs a protected call, reads any boolean result and
 * resets the stack top. Each item type has a one-argument form that returns bool. It is paired
 * either with a one-argument void form or with a void form that also passes an Int32. All methods
 * share the luaEnv, errorFuncRef and luaReference members and follow the same push, call, check,
 * pop order, so a change to that sequence has to be repeated in every method.
 */
using System;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with one item and turns its single result into a bool
        /// by Lua truthiness: nil and false give false, while 0, an empty string or a table all
        /// give true.
        /// </summary>
        public bool __Gen_Delegate_Imp161(SLGGame.GUIWndGuildApplyedListItem p0)
        {
		// The lock serializes every use of the shared raw Lua state. C# Monitor locks are
		// reentrant, so the same thread can take it again if the Lua code calls back into another
		// bridge method.
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            // load_error_func pushes the error handler and returns its absolute stack index. If
            // the stack top was 3 on entry, errFunc is 4.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The function is pushed above the handler (index 5 in the example) and p0 above it
            // (index 6), because lua_pcall expects the function directly below its arguments.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // One argument and one result: pcall pops the function and the argument and leaves
            // exactly one value at index 5. It pads with nil if the Lua function returned nothing
            // and drops any extra returns.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            // A nonzero status means the handler at errFunc has already run. errFunc - 1 is the
            // stack top from before this call (3 in the example) and is passed along with the
            // error.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // errFunc + 1 is the slot the function occupied, which is where pcall leaves its first
            // result.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // Resetting the top to errFunc - 1 removes both the result and the handler, so
            // repeated calls do not grow the stack. The result therefore has to be read before
            // this line.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Same sequence as the bool form above, but it asks pcall for zero results, so any values
        /// the Lua function returns are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp162(SLGGame.GUIWndGuildApplyedListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // With nresults 0, only the handler remains above the entry top after a successful
            // call, and the settop below removes it.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildApplyMemberItem; the result is true for every Lua value except
        /// nil and false.
        /// </summary>
        public bool __Gen_Delegate_Imp163(SLGGame.GUIWndGuildApplyMemberItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // translator.Push converts the C# item into its Lua representation. How objects are
            // mapped is the translator's business, not this bridge's.
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form; a Lua error is still turned into a C# exception, because the status is
        /// checked even though no value is expected.
        /// </summary>
        public void __Gen_Delegate_Imp164(SLGGame.GUIWndGuildApplyMemberItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // The order of getref, Push and then pcall must stay as it is: pcall finds the
            // function by counting nargs down from the top.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildCityItem, following the same stack layout: handler, function,
        /// item, then one result in the function's slot.
        /// </summary>
        public bool __Gen_Delegate_Imp165(SLGGame.GUIWndGuildCityItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // If the Lua function raises an error, no result is read; control leaves through the
            // error branch before lua_toboolean.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean never fails on a non-boolean value; a returned number or table simply
            // reads as true.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndGuildCityItem. The caller gets no value, only side effects from the
        /// Lua function or an exception.
        /// </summary>
        public void __Gen_Delegate_Imp166(SLGGame.GUIWndGuildCityItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildDailyGoalsItem. Results are read at errFunc + 1, counted from
        /// the handler index, so existing values lower on the stack do not shift it.
        /// </summary>
        public bool __Gen_Delegate_Imp167(SLGGame.GUIWndGuildDailyGoalsItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            // errFunc is an absolute index, which keeps later offsets valid even when the caller
            // has left values on the stack.
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndGuildDailyGoalsItem, passing the item as the only argument.
        /// </summary>
        public void __Gen_Delegate_Imp168(SLGGame.GUIWndGuildDailyGoalsItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Restores the stack to its entry height after a successful call, which is the only
            // path that reaches this line.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildFlagContainerItem; the Lua function is found through the
        /// luaReference registry slot held by this bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp169(SLGGame.GUIWndGuildFlagContainerItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // lua_getref pushes whatever is stored under luaReference, and pcall then calls that
            // value.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndGuildFlagContainerItem; it uses nargs 1 and nresults 0.
        /// </summary>
        public void __Gen_Delegate_Imp170(SLGGame.GUIWndGuildFlagContainerItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GuiWndGuildInternalMemberItem; the type name keeps its own casing, unlike
        /// the neighbouring GUIWnd types.
        /// </summary>
        public bool __Gen_Delegate_Imp171(SLGGame.GuiWndGuildInternalMemberItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GuiWndGuildInternalMemberItem.
        /// </summary>
        public void __Gen_Delegate_Imp172(SLGGame.GuiWndGuildInternalMemberItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // The handler index given to pcall is what lets the error function add context to the
            // message before the error branch below handles it.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildInviteListItem; a Lua return of false or nil, or no return at
        /// all, yields false.
        /// </summary>
        public bool __Gen_Delegate_Imp173(SLGGame.GUIWndGuildInviteListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndGuildInviteListItem.
        /// </summary>
        public void __Gen_Delegate_Imp174(SLGGame.GUIWndGuildInviteListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Two-argument form: the item and an Int32 are pushed in parameter order, so the Lua
        /// function sees them as its first and second parameters. Nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp175(SLGGame.GUIWndGuildJoinListItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // xlua_pushinteger pushes p1 as a Lua integer. With an entry top of 3, the stack is
            // now handler 4, function 5, item 6, integer 7.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // nargs 2 matches the two pushes. With a count of 1, pcall would treat the item at
            // index 6 as the function and the integer as its argument.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // After a successful call with no results, the function and both arguments are already
            // gone; this line drops only the handler.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildJoinListItem, taking only the item. The two-argument void form
        /// above passes an extra integer.
        /// </summary>
        public bool __Gen_Delegate_Imp176(SLGGame.GUIWndGuildJoinListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Two-argument void form for GUIWndGuildLanguageSelectionItem, passing the item and then
        /// the Int32.
        /// </summary>
        public void __Gen_Delegate_Imp177(SLGGame.GUIWndGuildLanguageSelectionItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // The integer goes on after the item; swapping these two pushes would swap the Lua
            // parameters.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildLanguageSelectionItem with a single argument, so nargs is 1
        /// here rather than the 2 used above.
        /// </summary>
        public bool __Gen_Delegate_Imp178(SLGGame.GUIWndGuildLanguageSelectionItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndGuildPubItem.
        /// </summary>
        public bool __Gen_Delegate_Imp179(SLGGame.GUIWndGuildPubItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndGuildPubItem.
        /// </summary>
        public void __Gen_Delegate_Imp180(SLGGame.GUIWndGuildPubItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndVisitCityItem; pcall is asked for no results.
        /// </summary>
        public void __Gen_Delegate_Imp181(SLGGame.GUIWndVisitCityItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndVisitCityItem; one argument and one result read from errFunc + 1.
        /// </summary>
        public bool __Gen_Delegate_Imp182(SLGGame.GUIWndVisitCityItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndEquipInfoItem.
        /// </summary>
        public void __Gen_Delegate_Imp183(SLGGame.GUIWndEquipInfoItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // A Lua error here leaves through the error branch before the settop line, so the
            // stack is not reset by this method on that path.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndEquipInfoItem.
        /// </summary>
        public bool __Gen_Delegate_Imp184(SLGGame.GUIWndEquipInfoItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndHeroIconListItem; p1 reaches Lua as an integer, not
        /// a float.
        /// </summary>
        public void __Gen_Delegate_Imp185(SLGGame.GUIWndHeroIconListItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndHeroIconListItem.
        /// </summary>
        public bool __Gen_Delegate_Imp186(SLGGame.GUIWndHeroIconListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndHeroListItem.
        /// </summary>
        public void __Gen_Delegate_Imp187(SLGGame.GUIWndHeroListItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndHeroListItem; for example, a Lua return of 1 reads as true, because
        /// only nil and false are false in Lua.
        /// </summary>
        public bool __Gen_Delegate_Imp188(SLGGame.GUIWndHeroListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndHeroManualListItem.
        /// </summary>
        public void __Gen_Delegate_Imp189(SLGGame.GUIWndHeroManualListItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndHeroManualListItem.
        /// </summary>
        public bool __Gen_Delegate_Imp190(SLGGame.GUIWndHeroManualListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndHeroSelectItem.
        /// </summary>
        public void __Gen_Delegate_Imp191(SLGGame.GUIWndHeroSelectItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndHeroSelectItem.
        /// </summary>
        public bool __Gen_Delegate_Imp192(SLGGame.GUIWndHeroSelectItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndBattleShadowDetailItem; it is paired with a one-argument void form
        /// rather than an integer form.
        /// </summary>
        public bool __Gen_Delegate_Imp193(SLGGame.GUIWndBattleShadowDetailItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With several Lua return values, only the first survives, because nresults is 1; it
            // sits at errFunc + 1.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndBattleShadowDetailItem.
        /// </summary>
        public void __Gen_Delegate_Imp194(SLGGame.GUIWndBattleShadowDetailItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndKingdomGuildTitleSelectItem.
        /// </summary>
        public void __Gen_Delegate_Imp195(SLGGame.GUIWndKingdomGuildTitleSelectItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // nargs 2 covers the item and the integer, and nresults 0 discards whatever the Lua
            // function returns.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndKingdomGuildTitleSelectItem.
        /// </summary>
        public bool __Gen_Delegate_Imp196(SLGGame.GUIWndKingdomGuildTitleSelectItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndKingdomPersonalTitleItem.
        /// </summary>
        public bool __Gen_Delegate_Imp197(SLGGame.GUIWndKingdomPersonalTitleItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
        /// <summary>
        /// Void form for GUIWndKingdomPersonalTitleItem.
        /// </summary>
        public void __Gen_Delegate_Imp198(SLGGame.GUIWndKingdomPersonalTitleItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Item-and-integer void form for GUIWndKingdomPersonalTitleSelectItem.
        /// </summary>
        public void __Gen_Delegate_Imp199(SLGGame.GUIWndKingdomPersonalTitleSelectItem p0, Int32 p1)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            // With an entry top of 3, the integer lands at index 7, and pcall consumes indexes 5
            // through 7.
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
		}
        }
        
        
        /// <summary>
        /// Bool form for GUIWndKingdomPersonalTitleSelectItem, the last in this group; it follows
        /// the same handler, call, read, reset order as the first.
        /// </summary>
        public bool __Gen_Delegate_Imp200(SLGGame.GUIWndKingdomPersonalTitleSelectItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // The reset runs only after the bool has been copied into a C# local; reading index
            // errFunc + 1 after this line would find a slot that is no longer on the stack.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
		}
        }
        
        
    }
}
