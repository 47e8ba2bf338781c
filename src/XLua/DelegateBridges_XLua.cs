/*
 * Lets C# code call Lua functions through typed signatures. Each method calls the Lua function
 * held by luaReference with its C# arguments and returns the one value the function gives back,
 * converted into a request object of the declared type. Every method runs the same steps while
 * holding luaEnv.luaEnvLock. It pushes the error handler found through errorFuncRef, then the
 * function, then the arguments in declared order, and runs lua_pcall with the matching argument
 * count and one result. It reads that result back through the shared ObjectTranslator and restores
 * the stack height. The methods differ only in their parameters, push calls and result type.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Passes one 64-bit integer to the Lua function and returns its result as a
        /// GetGuildNormalGift object. The stack steps in this method are repeated in every method
        /// below.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift __Gen_Delegate_Imp1259(System.Int64 p0)
        {
            // Holding luaEnvLock keeps other threads off the shared Lua state from the first push
            // to the final settop. A Lua state must not be used by two threads at once, and the
            // index arithmetic below assumes nothing else moves the stack in between.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // The error handler is pushed first so it sits below the function. errFunc is its
                // stack index, so errFunc - 1 is the stack height on entry. Example: with 3 values
                // already on the stack, errFunc is 4, the function goes to slot 5 and p0 to slot
                // 6.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the wrapped Lua function from the registry entry luaReference. It must
                // come before its arguments because lua_pcall takes the function from directly
                // below them.
                LuaAPI.lua_getref(L, luaReference);
                // lua_pushint64 carries the whole 64-bit value. System.Int32 parameters elsewhere
                // in this class use xlua_pushinteger instead.
                LuaAPI.lua_pushint64(L, p0);
                
                // The first 1 must equal the number of values pushed after the function. The
                // second 1 fixes the result count: Lua pads with nil or drops extras so that
                // exactly one value is left where the function was, at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua call raised an error. ThrowExceptionFromError is
                // handed errFunc - 1, the stack height from before this call.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the single result at errFunc + 1, which is slot 5 in the example above.
                // The explicit cast throws InvalidCastException if a non-null object of another
                // type comes back.
                GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGift));
                // Setting the top to errFunc - 1 drops both the result and the error handler, so
                // the stack is back at height 3 in the example. Without this, every call would
                // leave two extra slots on the shared stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                // The value returned was taken off the stack by GetObject before the slots were
                // dropped.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-Int64 shape as the method above, returning RemoveGuildNormalGift. The declared
        /// return type, the cast and the typeof passed to GetObject must all name the same type, or
        /// the cast can fail at run time.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift __Gen_Delegate_Imp1260(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGift));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so nothing follows the function on the stack. Example: from height
        /// 3, errFunc is 4 and the function sits at 5. lua_pcall replaces it with its result at 5,
        /// which is still errFunc + 1.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey __Gen_Delegate_Imp1261()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // The 0 must match the empty push list. A larger count would shift which stack
                // slot Lua treats as the function, pulling the error handler or older values into
                // the call.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKey));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, like the method above, returning RemoveGuildNormalGiftOneKey. The
        /// error-handler and reset steps are unchanged.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey __Gen_Delegate_Imp1262()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKey));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning JudgeGuildNormalGiftRedPoint. If the Lua function returns
        /// nothing, a nil still lands at errFunc + 1 because exactly one result is requested, and
        /// GetObject converts that nil.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPoint __Gen_Delegate_Imp1263()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPoint __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPoint)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPoint));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning QueryGuildGiftInfo. The result index errFunc + 1 and the reset
        /// height errFunc - 1 do not depend on the argument count. They are the same here as in the
        /// one-argument methods.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfo __Gen_Delegate_Imp1264()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfo __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning GetGuildGiftDailyReward through the same lock, pcall and reset
        /// sequence.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward __Gen_Delegate_Imp1265()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyReward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning GuildClickCityRedPoint. This is the last guild method in this
        /// part of the class.
        /// </summary>
        public GC2GS.p010_GuildOp.GC2GS_010_085_GuildClickCityRedPoint __Gen_Delegate_Imp1266()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p010_GuildOp.GC2GS_010_085_GuildClickCityRedPoint __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_085_GuildClickCityRedPoint)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_085_GuildClickCityRedPoint));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 through lua_pushint64 and returns GainMailItem. The stack steps are the
        /// same as in the first method.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem __Gen_Delegate_Imp1267(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_001_GainMailItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: three objects pushed with translator.PushAny, which chooses the Lua form
        /// from each runtime value, then an int. Example: from height 3, errFunc is 4, the function
        /// is at 5 and p0 to p3 fill slots 6 to 9. lua_pcall consumes slots 5 to 9 and leaves the
        /// SendMail result at 5.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail __Gen_Delegate_Imp1268(object p0, object p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The pushes follow parameter order, so the Lua function sees p0 as its first
                // argument. Reordering these lines reorders the Lua arguments.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // The int parameter goes through xlua_pushinteger rather than PushAny, so it
                // reaches Lua as a number without the translator's type dispatch.
                LuaAPI.xlua_pushinteger(L, p3);
                
                // 4 counts p0 to p3. Adding or removing a push without changing it would make Lua
                // call the wrong slot.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_002_SendMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument pushed with PushAny, returning ReadMail.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail __Gen_Delegate_Imp1269(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A second method returning ReadMail. Here p0 is typed Int64 and pushed with lua_pushint64
        /// instead of PushAny, so the Lua function can get a different kind of value depending on
        /// which method is used.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail __Gen_Delegate_Imp1270(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_003_ReadMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, returning DelMail. It pairs with the Int64 method that follows,
        /// which returns the same type.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail __Gen_Delegate_Imp1271(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Int64 counterpart of the DelMail method above. Only the push call and the parameter type
        /// differ.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail __Gen_Delegate_Imp1272(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_004_DelMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns GetBattleDetail, a type from the p002_FightOp namespace
        /// placed among the mail methods. The stack handling is identical.
        /// </summary>
        public GC2GS.p002_FightOp.GC2GS_002_003_GetBattleDetail __Gen_Delegate_Imp1273(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p002_FightOp.GC2GS_002_003_GetBattleDetail __gen_ret = (GC2GS.p002_FightOp.GC2GS_002_003_GetBattleDetail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p002_FightOp.GC2GS_002_003_GetBattleDetail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns CollectMail.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail __Gen_Delegate_Imp1274(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_005_CollectMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning MailList. lua_pcall is called with 0 arguments and 1 result.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_006_MailList __Gen_Delegate_Imp1275()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_006_MailList __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_006_MailList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_006_MailList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns CancelCollectMail.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail __Gen_Delegate_Imp1276(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_007_CancelCollectMail));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns MailContent. This type comes from the p011_MailOp namespace
        /// rather than p011_InteractionOp, so a change to its type name must match that namespace.
        /// </summary>
        public GC2GS.p011_MailOp.GC2GS_011_008_MailContent __Gen_Delegate_Imp1277(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_MailOp.GC2GS_011_008_MailContent __gen_ret = (GC2GS.p011_MailOp.GC2GS_011_008_MailContent)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_MailOp.GC2GS_011_008_MailContent));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns GetRevengeInfo, also from p011_MailOp.
        /// </summary>
        public GC2GS.p011_MailOp.GC2GS_011_011_GetRevengeInfo __Gen_Delegate_Imp1278(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_MailOp.GC2GS_011_011_GetRevengeInfo __gen_ret = (GC2GS.p011_MailOp.GC2GS_011_011_GetRevengeInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_MailOp.GC2GS_011_011_GetRevengeInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument through PushAny, returning OneKeyGainMailItem.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem __Gen_Delegate_Imp1279(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_010_OneKeyGainMailItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three mixed arguments, each with its own push call: int, 64-bit integer, then object.
        /// Example: from height 3, errFunc is 4, the function is at 5 and p0, p1, p2 are at 6, 7,
        /// 8. After the call the ShareWarReport result is at 5, and the stack is cut back to 3.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport __Gen_Delegate_Imp1280(System.Int32 p0, System.Int64 p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                translator.PushAny(L, p2);
                
                // 3 matches the three pushes above. The order int, Int64, object must match what
                // the Lua function expects in its first, second and third parameters.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_012_ShareWarReport));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two Int64 arguments pushed in order with lua_pushint64. From height 3 they sit at 6 and
        /// 7 under the function at 5, so lua_pcall is called with 2 arguments. It returns
        /// GetShareWarReport.
        /// </summary>
        public GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport __Gen_Delegate_Imp1281(System.Int64 p0, System.Int64 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport __gen_ret = (GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p011_InteractionOp.GC2GS_011_013_GetShareWarReport));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Parameterless, returning StrengthScoreList from p013_MainCityOp.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList __Gen_Delegate_Imp1282()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_008_StrengthScoreList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns UserProsperity.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperity __Gen_Delegate_Imp1283(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperity __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments, each pushed with PushAny, so the Lua representation of each
        /// follows its runtime type. lua_pcall is given 3 and returns a SpotInfo result at errFunc
        /// + 1.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfo __Gen_Delegate_Imp1284(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfo __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An int then an object. From height 3, the function is at 5, p0 at 6 and p1 at 7, and
        /// lua_pcall with 2 arguments leaves the EquipPutOn result at 5.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn __Gen_Delegate_Imp1285(System.Int32 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument through PushAny, returning EquipTakeOff.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff __Gen_Delegate_Imp1286(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one Int64 and returns EquipStrengthen. As in every method here, the stack is
        /// reset to errFunc - 1 before returning, so the next call starts from the same height.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen __Gen_Delegate_Imp1287(System.Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
