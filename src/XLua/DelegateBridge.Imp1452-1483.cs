/*
 * Lets C# code call a wrapped Lua function through typed delegate signatures. Every method follows
 * the same sequence. It takes the environment lock, pushes the error handler, the referenced Lua
 * function and the arguments in order, then runs a protected call. If the call succeeds, it reads
 * and converts any result and resets the stack. The methods differ only in how each argument is
 * pushed (by runtime type, as an integer or boolean, or through a type-specific push method), in
 * the argument and result counts passed to lua_pcall, and in how the single result is read back.
 * All of them rely on the stack indices they compute from errFunc, so the push, call, read and
 * reset steps must stay in this order.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

        /// <summary>
        /// Calls the Lua function with one argument and converts its single result to a list of
        /// this element type. The remaining methods repeat these steps, so the comments here
        /// describe the shared mechanics and later methods note only what differs.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.WCGAccountInfo> __Gen_Delegate_Imp1452(object p0)
        {
            // Holding the environment's lock for the whole call stops another thread from pushing
            // onto the same Lua stack between the pushes, the call and the reset. Such a push
            // would shift every index derived from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the Lua state whose stack all the pushes, the call and the reads below
                // operate on.
                System.IntPtr L = luaEnv.rawL;
                // The handler referenced by errorFuncRef is pushed first, and its stack index is
                // kept as the anchor for every later index. Example: with 3 values already on the
                // stack, the handler lands at 4, the function at 5 and p0 at 6.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The translator converts C# values to Lua values on the way in and back again for
                // the result.
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the wrapped Lua function directly above the handler. Because of this
                // placement, after the call the first result takes the function's slot at errFunc
                // + 1.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny chooses the Lua representation from p0's runtime type, so any object can
                // be passed here.
                translator.PushAny(L, p0);
                
                // One argument and one expected result. Lua pads with nil or drops extra values,
                // so exactly one value sits at errFunc + 1 on success. Passing errFunc makes the
                // pushed handler run on a Lua error before the stack unwinds.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua side raised an error. The height from before the
                // handler was pushed is passed along, so the error path works from the stack as it
                // stood when the method began.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result must be read and converted before the reset below, because lua_settop
                // discards it. If the converted object is not of this list type, the explicit cast
                // throws InvalidCastException.
                System.Collections.Generic.List<SLGGame.WCGAccountInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.WCGAccountInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.WCGAccountInfo>));
                // Setting the top to errFunc - 1 removes the handler and the result, leaving the
                // stack at its starting height. In the example above this is settop(3).
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments, each pushed by runtime type, so the Lua function receives p0 then p1 in
        /// that order. The single result is converted to the declared return type.
        /// </summary>
        public SLGGame.WCGAccountInfo __Gen_Delegate_Imp1453(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // nargs must equal the number of values pushed after the function, two here. Any
                // other count would make Lua treat the function or an argument as something else.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGAccountInfo __gen_ret = (SLGGame.WCGAccountInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGAccountInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes argument kinds: ints go through xlua_pushinteger as Lua integers, and objects go
        /// through PushAny. Six values are pushed and no result is expected.
        /// </summary>
        public void __Gen_Delegate_Imp1454(object p0, int p1, int p2, object p3, object p4, object p5)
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
                translator.PushAny(L, p5);
                
                // Zero results means nothing is left above the handler on success. The reset below
                // is still needed to pop the handler itself.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so only the function is pushed and lua_pcall gets 0. The single
        /// result still lands at errFunc + 1.
        /// </summary>
        public WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo __Gen_Delegate_Imp1455()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo __gen_ret = (WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo)translator.GetObject(L, errFunc + 1, typeof(WCGGC2LS.p001_BasicOp.WCGGC2LS_001_001_ReqBasicInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same zero-argument shape as the method above. Only the type the result is converted and
        /// cast to differs.
        /// </summary>
        public WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame __Gen_Delegate_Imp1456()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame __gen_ret = (WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame)translator.GetObject(L, errFunc + 1, typeof(WCGGC2LS.p001_BasicOp.WCGGC2LS_001_002_EnterGame));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero arguments, one result, converted to this message type at errFunc + 1 before the
        /// stack is reset.
        /// </summary>
        public WCGGC2LS.p001_BasicOp.WCGGC2LS_001_003_CancelQueue __Gen_Delegate_Imp1457()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2LS.p001_BasicOp.WCGGC2LS_001_003_CancelQueue __gen_ret = (WCGGC2LS.p001_BasicOp.WCGGC2LS_001_003_CancelQueue)translator.GetObject(L, errFunc + 1, typeof(WCGGC2LS.p001_BasicOp.WCGGC2LS_001_003_CancelQueue));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero arguments, one result, read and cast to this type before the stack is dropped back
        /// to errFunc - 1.
        /// </summary>
        public WCGGC2LS.p001_BasicOp.WCGGC2LS_001_005_ReqQueueHeadIdx __Gen_Delegate_Imp1458()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2LS.p001_BasicOp.WCGGC2LS_001_005_ReqQueueHeadIdx __gen_ret = (WCGGC2LS.p001_BasicOp.WCGGC2LS_001_005_ReqQueueHeadIdx)translator.GetObject(L, errFunc + 1, typeof(WCGGC2LS.p001_BasicOp.WCGGC2LS_001_005_ReqQueueHeadIdx));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The enum argument goes through a push method specific to EnumShopType rather than
        /// PushAny. The result is read as a plain integer instead of as a converted object.
        /// </summary>
        public int __Gen_Delegate_Imp1459(object p0, SLGGame.RefData.EnumShopType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumShopType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger reads the single result at errFunc + 1 as an integer. That value
                // is returned directly, with no object conversion or cast.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same two arguments as the previous method, but the single result is converted
        /// to a list of goods instead of an int.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.GoodsInfo> __Gen_Delegate_Imp1460(object p0, SLGGame.RefData.EnumShopType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumShopType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<SLGGame.GoodsInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.GoodsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.GoodsInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments, two of them enums pushed by their own typed push methods. The Lua
        /// function receives them in push order: p0, then the shop type, then the goods type.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.GoodsInfo> __Gen_Delegate_Imp1461(object p0, SLGGame.RefData.EnumShopType p1, SLGGame.RefData.EnumGoodsType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumShopType(L, p1);
                translator.PushSLGGameRefDataEnumGoodsType(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<SLGGame.GoodsInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.GoodsInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.GoodsInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an EnumItemType, each with its own push path. One result is converted and
        /// cast to the declared type.
        /// </summary>
        public SLGGame.GoodsInfo __Gen_Delegate_Imp1462(object p0, SLGGame.RefData.EnumItemType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumItemType(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GoodsInfo __gen_ret = (SLGGame.GoodsInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GoodsInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Booleans are pushed with lua_pushboolean, so Lua sees true or false rather than wrapped
        /// objects. Six arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp1463(object p0, int p1, int p2, bool p3, bool p4, bool p5)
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
                LuaDLL.Lua.lua_pushboolean(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The second argument goes through the general Push with an explicit object cast instead
        /// of PushAny. The result is read through the generic Get with an out parameter rather than
        /// GetObject plus a cast.
        /// </summary>
        public SLGGame.RefData.LevelDoc __Gen_Delegate_Imp1464(object p0, SLGGame.RefData.LevelDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.RefData.LevelDoc __gen_ret;
                // Get fills __gen_ret from the value at errFunc + 1. Like every other read here,
                // it has to happen before lua_settop removes that value.
                translator.Get<SLGGame.RefData.LevelDoc>(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The first argument has a specific declared type and is pushed through Push rather than
        /// PushAny. Three integers follow, for four arguments in total and no result.
        /// </summary>
        public void __Gen_Delegate_Imp1465(SLGGame.AllotSoliderInfo p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, (object)p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// MarchingStatus has its own push method. Two arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp1466(object p0, SLGGame.MarchingStatus p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameMarchingStatus(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The SoliderDoc argument is pushed through the general Push with an object cast. The
        /// single result is read as an integer.
        /// </summary>
        public int __Gen_Delegate_Imp1467(object p0, SLGGame.RefData.SoliderDoc p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ref parameter is sent to Lua as an argument, then overwritten with the function's
        /// single result. The caller's variable ends up holding whatever the Lua side returned, not
        /// necessarily the object passed in.
        /// </summary>
        public void __Gen_Delegate_Imp1468(object p0, ref System.Collections.Generic.Dictionary<int, int> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // This assignment sits after the error check, so it runs only on the success path.
                // When the error branch throws, the caller's reference keeps its previous value.
                p1 = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same round trip as the method above, with an integer pushed between the object and the
        /// dictionary. The dictionary is therefore the third argument on the Lua side.
        /// </summary>
        public void __Gen_Delegate_Imp1469(object p0, int p1, ref System.Collections.Generic.Dictionary<int, int> p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.Push(L, (object)p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The caller's p2 is replaced by the converted first result. This happens before
                // the reset, which would otherwise discard it.
                p2 = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, int>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// An object and an integer are passed. The single result is converted and cast to the team
        /// info type.
        /// </summary>
        public SLGGame.BattleTeamInfo __Gen_Delegate_Imp1470(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.BattleTeamInfo __gen_ret = (SLGGame.BattleTeamInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame.BattleTeamInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The TeamType argument uses its own push method, after an object and an integer. Three
        /// arguments and one boolean result.
        /// </summary>
        public bool __Gen_Delegate_Imp1471(object p0, int p1, SLGGame.TeamType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushSLGGameTeamType(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. Any other
                // return value, including 0, becomes true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. The result is converted to a list of the hero data type.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.HeroModule.DataHero> __Gen_Delegate_Imp1472(object p0)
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
                System.Collections.Generic.List<SLGGame.HeroModule.DataHero> __gen_ret = (System.Collections.Generic.List<SLGGame.HeroModule.DataHero>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.HeroModule.DataHero>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. The single result is converted and cast to the fighting team type.
        /// </summary>
        public US2FS.US2FS_FightingHeroTeam __Gen_Delegate_Imp1473(object p0)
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
                US2FS.US2FS_FightingHeroTeam __gen_ret = (US2FS.US2FS_FightingHeroTeam)translator.GetObject(L, errFunc + 1, typeof(US2FS.US2FS_FightingHeroTeam));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. The result is converted to a list of ints through GetObject and
        /// then cast.
        /// </summary>
        public System.Collections.Generic.List<int> __Gen_Delegate_Imp1474(object p0)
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
                System.Collections.Generic.List<int> __gen_ret = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments: an object, three integers and another object. No result, so only the
        /// handler remains to be popped.
        /// </summary>
        public void __Gen_Delegate_Imp1475(object p0, int p1, int p2, int p3, object p4)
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
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments mixing an integer and a boolean between two objects, each pushed by its
        /// own method. No result.
        /// </summary>
        public void __Gen_Delegate_Imp1476(object p0, int p1, bool p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The second argument has a declared type and goes through Push with an object cast. Two
        /// arguments, no result.
        /// </summary>
        public void __Gen_Delegate_Imp1477(object p0, SLGGame.AllotSoliderInfo p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object argument. The result is converted to a list of march info.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.MyWorldMarchInfo> __Gen_Delegate_Imp1478(object p0)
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
                System.Collections.Generic.List<SLGGame.MyWorldMarchInfo> __gen_ret = (System.Collections.Generic.List<SLGGame.MyWorldMarchInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.MyWorldMarchInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an integer are passed. One result is converted to a single march info.
        /// </summary>
        public SLGGame.MyWorldMarchInfo __Gen_Delegate_Imp1479(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.MyWorldMarchInfo __gen_ret = (SLGGame.MyWorldMarchInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame.MyWorldMarchInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. One result is converted and cast to the tutorial ref type.
        /// </summary>
        public SLGGame.WCGOutCombatTutorialRef __Gen_Delegate_Imp1480(object p0)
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
                SLGGame.WCGOutCombatTutorialRef __gen_ret = (SLGGame.WCGOutCombatTutorialRef)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGOutCombatTutorialRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument. The single result is converted and cast to WCGTutorialNodeID before
        /// the stack is reset.
        /// </summary>
        public SLGGame.WCGTutorialNodeID __Gen_Delegate_Imp1481(object p0)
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
                SLGGame.WCGTutorialNodeID __gen_ret = (SLGGame.WCGTutorialNodeID)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialNodeID));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// After the object come three arguments, each with its own typed push method. They are
        /// passed as four arguments in order, and no result is expected.
        /// </summary>
        public void __Gen_Delegate_Imp1482(object p0, SLGStageType p1, SLGUISceneType p2, SLGGame.SLGUIViewType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGStageType(L, p1);
                translator.PushSLGUISceneType(L, p2);
                translator.PushSLGGameSLGUIViewType(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects are pushed by runtime type. The single result is converted to the nested
        /// node type before the stack is dropped back to its starting height.
        /// </summary>
        public SLGGame.WCGOutCombatTutorialMgr.TutoriaNode __Gen_Delegate_Imp1483(object p0, object p1)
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
                SLGGame.WCGOutCombatTutorialMgr.TutoriaNode __gen_ret = (SLGGame.WCGOutCombatTutorialMgr.TutoriaNode)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGOutCombatTutorialMgr.TutoriaNode));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
