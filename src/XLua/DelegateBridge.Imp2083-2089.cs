/*
 * Calls a Lua function held by this bridge (luaReference) from C# and converts its results back,
 * once for each delegate signature. Each method locks the shared Lua environment, pushes an error
 * handler, then the function, then its arguments, and runs it with lua_pcall in protected mode. A
 * nonzero status becomes a C# exception through ThrowExceptionFromError. On success, any single
 * return value is read from the stack and the stack is cut back to the height it had on entry.
 */
using System;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with three arguments and discards any return values; p1 is pushed
        /// through the translator's SLGGame.SlgMsgType pusher instead of PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp2083(object p0, SLGGame.SlgMsgType p1, object p2)
        {
            // The Lua state and translator are shared, so the lock keeps other threads from
            // pushing or popping on the same stack between these steps.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its stack index, so errFunc
                // - 1 is the height on entry; for example, with 2 slots already used, errFunc is
                // 3.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must sit just above the handler and below its arguments, because
                // lua_pcall takes the function from under the argument count it is given.
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameSlgMsgType(L, p1);
                translator.PushAny(L, p2);
                
                
                // The argument count 3 must equal the number of values pushed after the function,
                // or lua_pcall would call the wrong slot with the wrong arguments.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Drops the handler and anything left above it, so repeated calls do not grow the
                // stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        public void __Gen_Delegate_Imp2084(object p0, float p1, Int64 p2, Int64 p3, BRIDAVEXMivitoPHPEventIndex p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // A float goes to Lua as a plain number, while the two Int64 values use the 64-bit
                // integer push.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                LuaDLL.Lua.lua_pushint64(L, p3);
                // p4 uses the translator's own pusher for BRIDAVEXMivitoPHPEventIndex instead of
                // PushAny.
                translator.PushBRIDAVEXMivitoPHPEventIndex(L, p4);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        public void __Gen_Delegate_Imp2085(object p0, Int64 p1, Int64 p2, Int64 p3, Boolean p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                LuaDLL.Lua.lua_pushint64(L, p2);
                LuaDLL.Lua.lua_pushint64(L, p3);
                // A C# Boolean becomes a Lua boolean rather than a boxed object.
                LuaDLL.Lua.lua_pushboolean(L, p4);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
            }
        }
        
        public WCGGTextureIndex __Gen_Delegate_Imp2086(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            
                
                // Requests exactly one result, so Lua pads a missing return with nil or drops
                // extra ones.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The single result replaces the function at errFunc + 1; with errFunc at 3, the
            // handler is at 3 and the result at 4.
            WCGGTextureIndex __gen_ret = (WCGGTextureIndex)translator.GetObject(L, errFunc + 1, typeof(WCGGTextureIndex));
            // The result is read before the stack is reset, since settop to errFunc - 1 would
            // discard it.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        public SLGGame.WCGPHPGameGoodsInfoConfig __Gen_Delegate_Imp2087(object p0, object p1)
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
            // GetObject converts the Lua value at the result slot to the requested config type
            // before the cast.
            SLGGame.WCGPHPGameGoodsInfoConfig __gen_ret = (SLGGame.WCGPHPGameGoodsInfoConfig)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGPHPGameGoodsInfoConfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        public SLGGame.WCGPHPGameGoodsInfoConfig __Gen_Delegate_Imp2088(object p0, Int64 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The Int64 key is pushed as a 64-bit integer after the object argument, matching the
            // argument order the Lua function receives.
            LuaDLL.Lua.lua_pushint64(L, p1);
            
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SLGGame.WCGPHPGameGoodsInfoConfig __gen_ret = (SLGGame.WCGPHPGameGoodsInfoConfig)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGPHPGameGoodsInfoConfig));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        public SLGGame.WCGPHPGameGoodsInfoConfig __Gen_Delegate_Imp2089(object p0, object p1, object p2, Int64 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
            System.IntPtr L = luaEnv.rawL;
            int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            LuaDLL.Lua.lua_pushint64(L, p3);
            
                
                // Four arguments go in: three through PushAny and the last as a 64-bit integer.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SLGGame.WCGPHPGameGoodsInfoConfig __gen_ret = (SLGGame.WCGPHPGameGoodsInfoConfig)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGPHPGameGoodsInfoConfig));
            // Cuts the stack back to its entry height once the converted result is held in C#.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
            }
        }
        
        
    }
}
