/*
 * Lets C# code call a Lua function as if it were a typed delegate: each method calls the Lua
 * function referenced by luaReference with its C# arguments and converts the single value it
 * returns into one request type. Every method follows the same order under luaEnv.luaEnvLock: push
 * the error handler, push the function, push the arguments, run lua_pcall with exactly one result,
 * convert the value at errFunc + 1, then set the stack top back to errFunc - 1. Int32 arguments go
 * through xlua_pushinteger and object arguments through translator.PushAny. On success the Lua
 * stack is returned to the height it had on entry, so calls can nest or follow each other without
 * leaving values behind.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with two integers and returns the result as
        /// GC2GS_004_005_ActorRune. Trace of the stack: if the top is 3 on entry, the handler lands
        /// at 4 (errFunc = 4), the function at 5, and p0 and p1 at 6 and 7. lua_pcall replaces
        /// slots 5 to 7 with one result at 5, which is errFunc + 1, and lua_settop(L, 3) then drops
        /// the handler and the result.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune __Gen_Delegate_Imp1175(Int32 p0, Int32 p1)
        {
            // Every bridge of the same environment locks the same luaEnvLock, so two threads never
            // push onto the one Lua stack at once. A C# lock is re-entrant, so a Lua callback that
            // invokes another bridge on the same thread does not block itself.
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef, and its return
                // value is used below as that handler's absolute stack index. Pushing the handler
                // before the function keeps it below every slot that lua_pcall will pop, so the
                // index stays valid throughout the call.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                // Pushes the Lua function stored in the registry under luaReference. It must sit
                // directly below the arguments, because lua_pcall takes the function from the slot
                // just beneath the last nargs values.
                LuaAPI.lua_getref(L, luaReference);
                // Arguments are pushed in declaration order, so the Lua function receives p0 as
                // its first parameter and p1 as its second. Swapping these two lines would swap
                // the parameters on the Lua side.
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The 2 must equal the number of values pushed after the function. The 1 tells Lua
                // to adjust the results to exactly one value, so a function that returns nothing
                // yields nil and any extra return values are discarded.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A non-zero status means the call raised an error, which passed through the
                // handler at errFunc. errFunc - 1 is the stack height from before this method
                // pushed anything.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Because exactly one result was requested, the value sits in the slot the
                // function occupied, errFunc + 1. GetObject converts it toward the requested type,
                // and the cast then turns the returned object into the declared return type.
                GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_005_ActorRune));
                // Resets the top to errFunc - 1, which removes both the handler and the result and
                // returns the stack to its height on entry. Without this step every call would
                // leave two slots behind.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence with a single integer. Before the call the function is at errFunc + 1 and
        /// p0 at errFunc + 2; the result replaces the function slot.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage __Gen_Delegate_Imp1176(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                // nargs is 1 because only p0 was pushed. If the count disagreed with the number of
                // pushes, Lua would take a different slot as the function, such as the handler or
                // an argument.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_006_ActorUpgradeStage));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_004_007_ActorOneKeyUpgradeStage. Apart from that
        /// type, it matches Imp1176 step for step.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage __Gen_Delegate_Imp1177(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The type passed to GetObject and the cast target are the same type. If one is
                // changed without the other, the cast can fail at run time.
                GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_007_ActorOneKeyUpgradeStage));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_004_008_ActorStar and uses the same handler,
        /// function, argument and result slots as Imp1176.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar __Gen_Delegate_Imp1178(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_008_ActorStar));
                // errFunc - 1 is computed the same way as in the error branch, so the success path
                // and the error path both refer to the same entry height.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_004_009_ActorRebirth. If the stack is empty on
        /// entry, errFunc is 1, p0 ends up at 3 before the call, the result lands at 2, and
        /// lua_settop(L, 0) empties the stack again.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth __Gen_Delegate_Imp1179(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes its only argument as object and pushes it with translator.PushAny. PushAny chooses
        /// how to represent the value on the Lua side from the value it is given, whereas
        /// xlua_pushinteger always pushes a Lua integer.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve __Gen_Delegate_Imp1180(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                // The same translator instance, read once above, is used both to push this
                // argument and to convert the result. Both directions of the call therefore go
                // through one translator.
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_004_011_ActorCastleJobJoin. It has the same stack
        /// layout as Imp1175: the handler at errFunc, the function at errFunc + 1, and the
        /// arguments at errFunc + 2 and errFunc + 3.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin __Gen_Delegate_Imp1181(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The 2 matches the two xlua_pushinteger calls above. The function slot therefore
                // sits at errFunc + 1, where the single result will appear.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_004_012_ActorCastleJobRemove, built the same way
        /// as Imp1181.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove __Gen_Delegate_Imp1182(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_004_014_ActorCastleJobExchange, built the same
        /// way as Imp1181.
        /// </summary>
        public GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange __Gen_Delegate_Imp1183(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange __gen_ret = (GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments: only the function is pushed and lua_pcall is told 0 arguments. The
        /// single result still lands at errFunc + 1, the slot the function occupied.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState __Gen_Delegate_Imp1184()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                
                // With nargs 0, the function is the top value when lua_pcall runs. For example, if
                // errFunc is 5, the function is at 6 and the result replaces it at 6.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_053_GetCityHegemonyState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_005_054_GetArenaOpenGift, built the same way as
        /// Imp1176.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift __Gen_Delegate_Imp1185(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_054_GetArenaOpenGift));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_006_001_ItemUse. p0 and p1 reach Lua as its first
        /// and second parameters, in that order.
        /// </summary>
        public GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse __Gen_Delegate_Imp1186(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse __gen_ret = (GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p006_ItemOp.GC2GS_006_001_ItemUse));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_006_002_ItemBuyToUse, built the same way as
        /// Imp1186.
        /// </summary>
        public GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse __Gen_Delegate_Imp1187(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse __gen_ret = (GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p006_ItemOp.GC2GS_006_002_ItemBuyToUse));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_006_003_ItemSynthesis, built the same way as
        /// Imp1186.
        /// </summary>
        public GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis __Gen_Delegate_Imp1188(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis __gen_ret = (GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p006_ItemOp.GC2GS_006_003_ItemSynthesis));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_006_004_ItemReduction, built the same way as
        /// Imp1186.
        /// </summary>
        public GC2GS.p006_ItemOp.GC2GS_006_004_ItemReduction __Gen_Delegate_Imp1189(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p006_ItemOp.GC2GS_006_004_ItemReduction __gen_ret = (GC2GS.p006_ItemOp.GC2GS_006_004_ItemReduction)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p006_ItemOp.GC2GS_006_004_ItemReduction));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_006_005_ItemSell, built the same way as Imp1186.
        /// </summary>
        public GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell __Gen_Delegate_Imp1190(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell __gen_ret = (GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p006_ItemOp.GC2GS_006_005_ItemSell));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single object argument pushed through PushAny, the same as Imp1180, with the result
        /// converted to GC2GS_007_001_Cmd.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_001_Cmd __Gen_Delegate_Imp1191(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_001_Cmd __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_001_Cmd)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_001_Cmd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes an integer and an object argument. p0 goes through xlua_pushinteger and p1 through
        /// PushAny, and because they are pushed in parameter order, Lua sees them as its first and
        /// second arguments.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_002_CheckName __Gen_Delegate_Imp1192(Int32 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                
                // 2 counts both pushes even though they use different push calls. Only the number
                // of values on the stack matters to lua_pcall, not how they were pushed.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_002_CheckName __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_002_CheckName)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_002_CheckName));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument variant that returns GC2GS_007_003_DailyReocrdList, built the same way as
        /// Imp1184.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList __Gen_Delegate_Imp1193()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_003_DailyReocrdList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_007_004_PlayerRank, built the same way as
        /// Imp1176.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank __Gen_Delegate_Imp1194(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_004_PlayerRank));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_007_005_GuildRank, built the same way as Imp1176.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank __Gen_Delegate_Imp1195(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_005_GuildRank));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_007_007_OneKeyBuyResource, built the same way as
        /// Imp1176.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_007_OneKeyBuyResource __Gen_Delegate_Imp1196(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_007_OneKeyBuyResource __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_007_OneKeyBuyResource)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_007_OneKeyBuyResource));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No-argument variant that returns GC2GS_007_008_ContinueousLoginDay, built the same way
        /// as Imp1184.
        /// </summary>
        public GC2GS.p007_OtherOp.GC2GS_007_008_ContinueousLoginDay __Gen_Delegate_Imp1197()
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p007_OtherOp.GC2GS_007_008_ContinueousLoginDay __gen_ret = (GC2GS.p007_OtherOp.GC2GS_007_008_ContinueousLoginDay)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p007_OtherOp.GC2GS_007_008_ContinueousLoginDay));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments, alternating integer and object, each pushed with the call that matches
        /// its C# type. With errFunc = e, the function is at e + 1 and p0 to p3 are at e + 2 to e +
        /// 5. lua_pcall pops those five slots and pushes one result at e + 1.
        /// </summary>
        public GC2GS.p008_TeamOp.GC2GS_008_002_TeamSetting __Gen_Delegate_Imp1198(Int32 p0, object p1, Int32 p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // The push order must follow the parameter order, including the alternation
                // between integer and object pushes. Reordering these lines changes which Lua
                // parameter receives which value.
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
                // 4 equals the four pushes above. The error and result indices do not change with
                // the argument count, because they are measured from errFunc rather than from the
                // top of the stack.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p008_TeamOp.GC2GS_008_002_TeamSetting __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_002_TeamSetting)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_002_TeamSetting));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-integer variant that returns GC2GS_008_005_TeamOrdnanceIntoBattle, built the same
        /// way as Imp1175.
        /// </summary>
        public GC2GS.p008_TeamOp.GC2GS_008_005_TeamOrdnanceIntoBattle __Gen_Delegate_Imp1199(Int32 p0, Int32 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p008_TeamOp.GC2GS_008_005_TeamOrdnanceIntoBattle __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_005_TeamOrdnanceIntoBattle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_005_TeamOrdnanceIntoBattle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_008_013_TeamProperty, built the same way as
        /// Imp1176.
        /// </summary>
        public GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty __Gen_Delegate_Imp1200(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_013_TeamProperty));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-integer variant that returns GC2GS_008_006_TeamOrdnanceOutBattle, built the same way
        /// as Imp1176.
        /// </summary>
        public GC2GS.p008_TeamOp.GC2GS_008_006_TeamOrdnanceOutBattle __Gen_Delegate_Imp1201(Int32 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p008_TeamOp.GC2GS_008_006_TeamOrdnanceOutBattle __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_006_TeamOrdnanceOutBattle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_006_TeamOrdnanceOutBattle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three integers, pushed in order. If errFunc is 2, the function is at 3 and p0 to p2 are
        /// at 4 to 6. The result then lands at 3, and lua_settop(L, 1) restores the entry height.
        /// </summary>
        public GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle __Gen_Delegate_Imp1202(Int32 p0, Int32 p1, Int32 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = this.luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // 3 matches the three xlua_pushinteger calls. Requesting one result keeps the
                // conversion index at errFunc + 1, the same as in every other method here.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_003_TeamIntoBattle));
                // Each method ends with this reset, so after any successful call the stack is left
                // exactly as the caller had it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
