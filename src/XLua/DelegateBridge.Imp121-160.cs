/*
 * Lets C# code call a Lua function through typed delegate methods. Each method locks the shared
 * Lua environment, then pushes an error handler, the Lua function this bridge holds and the
 * arguments. It runs the function in protected mode and then cuts the stack back to its depth
 * before the call. Methods returning bool request one Lua result and convert it by Lua truthiness;
 * void methods request none. The methods share luaEnv, errorFuncRef and luaReference, keep no
 * state of their own, and turn any Lua error into an exception before the stack is reset.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the bridged Lua function with p0 and returns its first result as a bool. If the
        /// function returns nothing, lua_pcall pads the one requested result with nil, so the
        /// method returns false.
        /// </summary>
        public bool __Gen_Delegate_Imp121(SLGGame.GUIWndBookmarksViewObj p0)
        {
		// The lock is held for the whole call so no other thread can push onto the same Lua stack
		// between the pushes and lua_pcall. C# releases it even when ThrowExceptionFromError
		// throws.
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            // oldTop is passed to lua_pcall as the message handler's stack index, so the handler
            // sits at oldTop and oldTop - 1 is the depth the caller had. Example: with 3 slots in
            // use, the handler is at 4, the function at 5 and p0 at 6.
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            // The function read through luaReference must sit directly below its arguments,
            // because lua_pcall takes the callee from beneath the nargs values above it.
            LuaAPI.lua_getref(L, luaReference);
			// p0 becomes the function's only argument, which matches the nargs of 1 passed to
			// lua_pcall.
			translator.Push(L, p0);
			
            // On success the function and its argument are replaced by exactly one result in the
            // function's old slot, oldTop + 1 (5 in the example). On failure the handler at oldTop
            // sees the error first and a nonzero code comes back.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            // The error path gets oldTop - 1, the same depth that the success path restores. The
            // exception leaves the method, so the settop and return below are skipped.
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // Under Lua truthiness only nil and false give false, so a Lua result of 0 yields
                // true here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            // This must come after the result is read, because it drops both the result and the
            // error handler in one step. In the example it cuts the stack back to 3.
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Follows the same call path as __Gen_Delegate_Imp121 but requests 0 results, so lua_pcall
        /// discards whatever the Lua function returns.
        /// </summary>
        public void __Gen_Delegate_Imp122(SLGGame.GUIWndBookmarksViewObj p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // With 0 results requested, a successful call leaves only the handler above the
            // caller's slots, at index oldTop.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Removes that lone handler and returns the stack to the caller's depth.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Passes two arguments in order: p0 through the translator and p1 as an integer. The Lua
        /// function receives them as its first and second parameters.
        /// </summary>
        public void __Gen_Delegate_Imp123(SLGGame.GUIWndChatBlockPlayerItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// p1 is pushed after p0; swapping the two pushes would swap the parameters the Lua
			// function sees.
			LuaAPI.xlua_pushinteger(L, p1);
			
            // nargs must equal the number of values pushed after the function, or lua_pcall would
            // take the wrong slot as the callee. Example from depth 3: handler 4, function 5, p0
            // 6, p1 7.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // No result was requested, so this only removes the handler left at oldTop.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Returns a bool from one Lua result, in the same way as __Gen_Delegate_Imp121, for a
        /// different argument type.
        /// </summary>
        public bool __Gen_Delegate_Imp124(SLGGame.GUIWndChatBlockPlayerItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // If the Lua function returns several values, lua_pcall keeps only the one
                // requested, so the first value alone decides the bool.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// A one-argument bool bridge whose answer comes from the single slot lua_pcall leaves at
        /// oldTop + 1.
        /// </summary>
        public bool __Gen_Delegate_Imp125(SLGGame.GUIWndChatItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            // Every later index in this method is computed from oldTop, not from fixed positions,
            // so it works at any depth the caller's stack happens to have.
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            // Only the success path reaches this reset. The failure path passes the same depth to
            // ThrowExceptionFromError instead.
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void counterpart of __Gen_Delegate_Imp125: it takes the same argument type and requests
        /// no results.
        /// </summary>
        public void __Gen_Delegate_Imp126(SLGGame.GUIWndChatItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // Errors in void calls still pass through the handler at oldTop, because errfunc is
            // given to lua_pcall on every call.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge. p1 goes through xlua_pushinteger rather than the translator.
        /// </summary>
        public void __Gen_Delegate_Imp127(SLGGame.GUIWndChatEmojiItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // Before the call, from a caller depth of 3, the stack holds handler 4, function 5, p0
            // 6 and p1 7. After success the top is back at 4.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Reads the Lua function's first result as a bool; a nil or missing result returns false.
        /// </summary>
        public bool __Gen_Delegate_Imp128(SLGGame.GUIWndChatEmojiItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // Read while the result still sits at oldTop + 1, before the settop below removes
                // it.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Bool bridge for one argument. A Lua error surfaces as an exception, never as a false
        /// return.
        /// </summary>
        public bool __Gen_Delegate_Imp129(SLGGame.GuiWndApparatusUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // 1 argument pushed and 1 result requested, so on success the top ends at oldTop + 1.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void bridge for the same argument type as __Gen_Delegate_Imp129; nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp130(SLGGame.GuiWndApparatusUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Extra values the Lua function returns cannot leak onto the caller's stack, since
            // lua_pcall keeps 0 results and settop trims to an absolute depth.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Same pattern as __Gen_Delegate_Imp129 for another argument type. The result is false
        /// only when Lua returns nil, false or nothing.
        /// </summary>
        public bool __Gen_Delegate_Imp131(SLGGame.GuiWndAstrologResearchUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            // The lock is already held, so the handler push and every push after it happen without
            // interleaving from other users of luaEnv.
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void pair of __Gen_Delegate_Imp131: same argument, no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp132(SLGGame.GuiWndAstrologResearchUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Cuts the stack back to the depth it had on entry.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Invokes the Lua function with p0 and ignores any results it returns.
        /// </summary>
        public void __Gen_Delegate_Imp133(SLGGame.BuildingBubble p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // A nonzero code means the Lua side failed, and the exception leaves the stack reset
            // to the error path.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Same void one-argument path for another type. Each call fetches the function again
        /// through luaReference instead of keeping it on the stack between calls.
        /// </summary>
        public void __Gen_Delegate_Imp134(SLGGame.ResourcesPart p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // One argument, zero results.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp135(SLGGame.GuiWndBuildingLevelItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // With a caller depth of 10, the handler is at 11 and this result at 12. The
                // settop below then cuts back to 10.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void pair of __Gen_Delegate_Imp135.
        /// </summary>
        public void __Gen_Delegate_Imp136(SLGGame.GuiWndBuildingLevelItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // Requesting 0 results means a returned value, even true, has no effect on the caller.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge, with p0 translated and p1 pushed as an integer.
        /// </summary>
        public void __Gen_Delegate_Imp137(SLGGame.CityBuildGuiWndBuildingShopItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // nargs 2 covers p0 and p1; the function slot below them is the callee.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Bool bridge for one argument.
        /// </summary>
        public bool __Gen_Delegate_Imp138(SLGGame.CityBuildGuiWndBuildingShopItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // A Lua result of 0 or any table still counts as true here.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Both arguments go through translator.Push, so the Lua function receives p0 and p1 as
        /// parameters one and two in that order.
        /// </summary>
        public void __Gen_Delegate_Imp139(SLGGame.BaseBuildingModel p0, SLGGame.CityBuildingView p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			translator.Push(L, p1);
			
            // nargs 2 matches the two translator pushes above.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge with p1 passed as an integer.
        /// </summary>
        public void __Gen_Delegate_Imp140(SLGGame.GuiWndApparatusInfoItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // From a caller depth of 3 the call sees handler 4, function 5, p0 6 and p1 7, and
            // after success the top is 4.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp141(SLGGame.GuiWndApparatusInfoItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // The one requested result is always present after a successful call, padded with
                // nil if Lua returned none, so reading oldTop + 1 is valid.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp142(SLGGame.GuiWndBuildingInfoItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Cuts away the handler; the two arguments were already consumed by lua_pcall.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp143(SLGGame.GuiWndBuildingInfoItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            // Any Lua error stops here, before a bool is read.
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// One-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp144(SLGGame.BaseBuildingModel p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            // The error path skips the settop below and hands the pre-call depth to
            // ThrowExceptionFromError instead.
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge, p0 then p1.
        /// </summary>
        public void __Gen_Delegate_Imp145(SLGGame.GuiWndBuildingListItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			// p1 is pushed second so it lands in the slot lua_pcall treats as the second argument.
			LuaAPI.xlua_pushinteger(L, p1);
			
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp146(SLGGame.GuiWndBuildingListItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // A returned false or nil gives false; any other Lua value gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp147(SLGGame.GuiWndBuildingUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            // Reset after the read; reversing these two lines would read from a slot above the
            // stack top.
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void pair of __Gen_Delegate_Imp147.
        /// </summary>
        public void __Gen_Delegate_Imp148(SLGGame.GuiWndBuildingUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // 0 results: after success only the handler remains above the caller's slots.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp149(SLGGame.GuiWndSpeedUpItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // nargs 2, nresults 0; the handler at oldTop receives any error.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp150(SLGGame.GuiWndSpeedUpItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // Taken from oldTop + 1, the slot the function occupied before lua_pcall replaced
                // it with its result.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp151(SLGGame.GuiWndScienceResearchUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // A missing Lua return value becomes nil in this slot and so false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void pair of __Gen_Delegate_Imp151.
        /// </summary>
        public void __Gen_Delegate_Imp152(SLGGame.GuiWndScienceResearchUpgradeItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Cuts the stack back to the caller's depth.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp153(SLGGame.GuiWndHospitalGridItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // The two pushes above must number exactly 2 to match this nargs.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp154(SLGGame.GuiWndHospitalGridItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // Only this first result is kept; lua_pcall drops any further ones.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp155(SLGGame.GuiWndSoliderManageItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // From depth 5: handler 6, function 7, p0 8, p1 9; after success the top is 6.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Cuts back to 5 in that example.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp156(SLGGame.GuiWndSoliderManageItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // Read before the reset so the value is still on the stack.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Two-argument void bridge.
        /// </summary>
        public void __Gen_Delegate_Imp157(SLGGame.GUIWndGuildGiftItem p0, int p1)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			LuaAPI.xlua_pushinteger(L, p1);
			
            // Any Lua return values are discarded because 0 results are requested.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp158(SLGGame.GUIWndGuildGiftItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                // nil and false give false; everything else gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// One-argument bool bridge.
        /// </summary>
        public bool __Gen_Delegate_Imp159(SLGGame.GUIWndCityBuffItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
            
            // Removes the result and the handler together, ending at oldTop - 1.
            LuaAPI.lua_settop(L, oldTop - 1);
            return __gen_ret;
        
		}
    }
    
        /// <summary>
        /// Void pair of __Gen_Delegate_Imp159: same argument, no value returned.
        /// </summary>
        public void __Gen_Delegate_Imp160(SLGGame.GUIWndCityBuffItem p0)
        {
		lock (luaEnv.luaEnvLock)
		{
			var L = luaEnv.rawL;
            int oldTop = LuaAPI.load_error_func(L, errorFuncRef);
			var translator = luaEnv.translator;
            LuaAPI.lua_getref(L, luaReference);
			translator.Push(L, p0);
			
            // Protected call with 1 argument and 0 results, using the handler at oldTop.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
            if(__gen_error != 0) { luaEnv.ThrowExceptionFromError(oldTop - 1); }
            
            // Restores the caller's stack depth; the lock is released when the block exits.
            LuaAPI.lua_settop(L, oldTop - 1);
        
		}
    }
    
    
    }
}
