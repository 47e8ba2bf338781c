/*
 * Routes C# delegate calls into the single Lua function this bridge holds, and returns that
 * function's one result as a guild-operation message object. Each method locks the shared Lua
 * environment and pushes an error handler, then the referenced Lua function and its arguments. It
 * runs the call in protected mode with exactly one result, converts that result to the method's
 * return type through the environment's translator, and trims the stack back to its starting
 * height. The methods share luaEnv, its raw state and translator, and this bridge's luaReference
 * and errorFuncRef fields, and differ only in their parameters and return type. Within a method
 * the steps must keep their order, because every stack index used after the call is counted from
 * errFunc.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one object argument and returns its result converted to the
        /// external-announcement message type. As a trace, if the stack held 3 values on entry, the
        /// handler lands at 4 (errFunc), the function at 5 and p0 at 6. After the call the single
        /// result sits at 5, and settop(3) removes both handler and result.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate __Gen_Delegate_Imp1231(object p0)
        {
            // All methods in this class use one Lua state whose stack is shared, so this lock
            // keeps two threads from interleaving pushes and pops on it; everything up to the
            // return runs under it.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the handler registered under errorFuncRef and returns the stack index it
                // now occupies, so errFunc - 1 is the stack height this method started from.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function stored under luaReference directly above the handler, at
                // errFunc + 1; lua_pcall later calls whatever value sits there.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny chooses the Lua representation from p0's runtime type, which is why an
                // untyped object parameter can be passed here.
                translator.PushAny(L, p0);
                
                // One argument, one result: Lua pops the function and its argument and leaves
                // exactly one value in place of the function, padding with nil if the Lua function
                // returned nothing and dropping extras if it returned more.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // On a nonzero status the error value, not a result, is on the stack, so reading
                // errFunc + 1 would be wrong. The original stack height is passed along so the
                // stack can be unwound to where this method found it.
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The result occupies the slot the function used, errFunc + 1. GetObject converts
                // it to the requested type, and the explicit cast throws InvalidCastException if
                // the converted object is of some other type.
                GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_020_GuildExternalAnnouceUpdate));
                // Restores the entry height, dropping both the error handler and the result;
                // without it each call would leave two values behind and the stack would grow on
                // every call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence as the method above with one object argument, converting the result to the
        /// internal-announcement message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate __Gen_Delegate_Imp1232(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_021_GuildInternalAnnouceUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a long and an int, pushed in parameter order, so p0 becomes the Lua function's
        /// first argument and p1 its second.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate __Gen_Delegate_Imp1233(long p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // lua_pushint64 is used for the long so the full 64-bit value reaches Lua, while
                // the int below goes through the ordinary integer push.
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The argument count of 2 must match the two values pushed above; a mismatch would
                // make Lua treat the function or an argument as something else.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_022_GuildMemberInfoUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument pushed with PushAny, result converted to the language-update message
        /// type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate __Gen_Delegate_Imp1234(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments; only the function sits above the handler, so
        /// the argument count is 0 and the result still ends up at errFunc + 1.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree __Gen_Delegate_Imp1235()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments and one result, matching the fact that nothing was pushed after
                // the function.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_030_GuildPresidentOneKeyAgree));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same no-argument call as the method above, differing only in the type requested from
        /// GetObject.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse __Gen_Delegate_Imp1236()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_031_GuildPresidentOneKeyRefuse));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument, pushed as a 64-bit integer so large values are not narrowed on the
        /// way into Lua.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick __Gen_Delegate_Imp1237(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_032_GuildPresidentKick));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; returns the Lua function's result converted to the help-list message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList __Gen_Delegate_Imp1238()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_033_GuildHelpList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument, pushed as a 64-bit integer before the protected call.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther __Gen_Delegate_Imp1239(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_034_GuildHelpOther));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the one-key-help message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp __Gen_Delegate_Imp1240()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_035_GuildOneKeyHelp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments in order: a long and then two ints. With an entry height of 3, the
        /// handler is at 4, the function at 5 and p0, p1 and p2 at 6, 7 and 8; after the call the
        /// result is at 5 and settop(3) clears everything.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp __Gen_Delegate_Imp1241(long p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // The count of 3 covers exactly the long and the two ints pushed above; it must
                // change if the parameter list changes.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_038_GuildRequestHelp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the owned-city-list message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList __Gen_Delegate_Imp1242()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the abandon-city
        /// message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity __Gen_Delegate_Imp1243(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the city-level-up
        /// message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp __Gen_Delegate_Imp1244(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One Int32 argument, pushed with the ordinary integer push; System.Int32 is the same type
        /// as int.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience __Gen_Delegate_Imp1245(System.Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScience));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One Int32 argument pushed as an integer; result converted to the donate message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate __Gen_Delegate_Imp1246(System.Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the goal-info message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo __Gen_Delegate_Imp1247()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two Int32 arguments pushed as integers in parameter order, returning the goal-fetch
        /// message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch __Gen_Delegate_Imp1248(System.Int32 p0, System.Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the same goal-fetch type as the method above but takes two objects. Each object
        /// is pushed through PushAny, so the Lua function receives whatever representation the
        /// translator picks for each runtime type rather than plain integers.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch __Gen_Delegate_Imp1249(System.Object p0, System.Object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The two arguments are pushed in order, p0 first, so they map to the Lua
                // function's first and second parameters.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetch));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the abandon-cancel
        /// message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel __Gen_Delegate_Imp1250(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the query-info message
        /// type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo __Gen_Delegate_Imp1251(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the buy-item-gift list message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList __Gen_Delegate_Imp1252()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the get-gift message
        /// type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift __Gen_Delegate_Imp1253(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGift));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed as a 64-bit integer; result converted to the remove-gift
        /// message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift __Gen_Delegate_Imp1254(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGift));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the one-key get-gift message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey __Gen_Delegate_Imp1255()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKey));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the one-key remove-gift message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey __Gen_Delegate_Imp1256()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKey));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the red-point check message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint __Gen_Delegate_Imp1257()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPoint));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is converted to the normal-gift list message type.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList __Gen_Delegate_Imp1258()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftList));
                // As in every method here, the stack is reset to errFunc - 1 before returning, so
                // the value returned is already a C# object and no longer depends on the Lua
                // stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
