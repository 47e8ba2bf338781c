/*
 * Each method turns one Lua function, held through luaReference, into a typed C# call. It locks
 * the shared Lua environment, loads the error handler, pushes the function and its arguments, runs
 * it with lua_pcall, and converts any results back to C# types. Every method uses the same luaEnv
 * state, translator and lock, plus the bridge's errorFuncRef and luaReference. The handler's stack
 * index, errFunc, anchors the later steps: results are read from errFunc + 1 upward, and the stack
 * is cut back to errFunc - 1, its height before the call. Out parameters are never pushed and are
 * filled from extra Lua return values; the one ref list is pushed and then replaced by the
 * function's first result.
 */
using System;
using System.Collections.Generic;
using RealStatePtr = System.IntPtr;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with two objects, a PlayerSkillState and an int, in that order,
        /// and discards any result. The numbered steps here are the pattern every later method
        /// repeats.
        /// </summary>
        public void __Gen_Delegate_Imp766(object p0, object p1, SLGBattle.PlayerSkillState p2, int p3)
        {
            // The lock covers the whole call, including result reads, because each step pushes
            // onto or reads from the single stack of luaEnv.rawL. A second thread pushing between
            // these steps would shift the slots that errFunc indexes.
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                // The code treats the returned value as the handler's stack slot. For example, if
                // the stack was empty (top 0), errFunc is 1, the Lua function lands at 2, and the
                // four arguments at 3 to 6.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Puts the referenced Lua function directly above the handler, at errFunc + 1.
                // Everything pushed after it becomes an argument, in parameter order.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The enum-like PlayerSkillState uses its own translator overload instead of
                // PushAny, so the conversion is chosen by the static parameter type.
                translator.PushSLGBattlePlayerSkillState(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // The argument count passed here must equal the number of pushes after lua_getref,
                // here 4; with a wrong count Lua would take a different slot as the function. Zero
                // results are requested, so after success only the handler stays above the old
                // top.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                // A nonzero status means the Lua function raised an error. ThrowExceptionFromError
                // gets errFunc - 1, the height before this call, and the failure reaches the C#
                // caller as an exception rather than a return.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Cuts the stack back to its height before the call, dropping the handler too. In
                // the empty-stack example this is settop(0), which leaves the stack empty again.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three pushes, an object, an int and a Comp, match the 3 given to lua_pcall. Comp goes
        /// through its dedicated overload, and the int through xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp767(object p0, int p1, SLGBattle.Comp p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushSLGBattleComp(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The float p2 is widened to double when passed to lua_pushnumber, so Lua receives the
        /// float's exact value. For example, 0.1f arrives as 0.100000001490116..., not 0.1.
        /// </summary>
        public void __Gen_Delegate_Imp768(object p0, int p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The uint is pushed with xlua_pushuint as is, with no cast to int that would turn
        /// 3000000000 into -1294967296. The Buff value goes through the general translator.Push
        /// overload for its type.
        /// </summary>
        public void __Gen_Delegate_Imp769(object p0, object p1, uint p2, SLGGame.RefData.Buff p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five pushes: two objects, a uint, a long through lua_pushint64 and a bool. The count 5
        /// in lua_pcall must track them if a parameter is added or removed.
        /// </summary>
        public void __Gen_Delegate_Imp770(object p0, object p1, uint p2, long p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.lua_pushint64(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same as the uint-and-bool pattern above with four arguments. Lua receives the values by
        /// position only, so the push order is the contract with the Lua function.
        /// </summary>
        public void __Gen_Delegate_Imp771(object p0, object p1, uint p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six arguments: two uints in a row, then a long and a bool. Swapping two pushes would
        /// silently swap the Lua parameters, since both uints arrive as plain numbers.
        /// </summary>
        public void __Gen_Delegate_Imp772(object p0, object p1, uint p2, uint p3, long p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                LuaAPI.lua_pushint64(L, p4);
                LuaAPI.lua_pushboolean(L, p5);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Asks for one result and converts it to WCGSfxMono. Lua pads missing results with nil, so
        /// a function that returns nothing still leaves a value in slot errFunc + 1 to read.
        /// </summary>
        public SLGGame.WCGSfxMono __Gen_Delegate_Imp773(object p0, object p1, object p2, SLGGame.RefData.Sfx p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.Push(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result must be read before lua_settop, because cutting the stack to errFunc
                // - 1 discards slot errFunc + 1.
                SLGGame.WCGSfxMono __gen_ret = (SLGGame.WCGSfxMono)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGSfxMono));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments, with the Sfx value pushed through translator.Push. Nothing is returned,
        /// and the stack is restored only after an error check.
        /// </summary>
        public void __Gen_Delegate_Imp774(object p0, uint p1, SLGGame.RefData.Sfx p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                translator.Push(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments ending with a second object, which goes through PushAny so its runtime
        /// type decides how Lua sees it.
        /// </summary>
        public void __Gen_Delegate_Imp775(object p0, uint p1, SLGGame.RefData.Sfx p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                translator.Push(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The one result is read as a string from errFunc + 1 before the stack is reset. A Lua
        /// number returned there is converted to its string form by Lua's own conversion.
        /// </summary>
        public string __Gen_Delegate_Imp776(object p0, SLGBattle.Comp p1, int p2, SLGBattle.BRIDAVEXSpecialHurtTipType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBattleComp(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The deterministic FP value p3 is pushed through a translator overload for that struct,
        /// after two objects and a uint.
        /// </summary>
        public void __Gen_Delegate_Imp777(object p0, object p1, uint p2, TrueSync.FP p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three arguments: two objects and a uint. There is no result to read, so the stack goes
        /// straight back to errFunc - 1.
        /// </summary>
        public void __Gen_Delegate_Imp778(object p0, object p1, uint p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two uints follow the two objects. Both use xlua_pushuint, keeping their unsigned values.
        /// </summary>
        public void __Gen_Delegate_Imp779(object p0, object p1, uint p2, uint p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Ten arguments pushed in parameter order p0 to p9, matching the count 10 in lua_pcall.
        /// The two enum types each use their own push overload, and ints and uints use their scalar
        /// pushes.
        /// </summary>
        public void __Gen_Delegate_Imp780(object p0, object p1, TrueSync.FP p2, int p3, SLGGame.RefData.Effect p4, uint p5, uint p6, int p7, SLGBattle.BRIDAVEXSpecialHurtTipType p8, BRIDAVEXDmgType p9)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                translator.Push(L, p4);
                LuaAPI.xlua_pushuint(L, p5);
                LuaAPI.xlua_pushuint(L, p6);
                LuaAPI.xlua_pushinteger(L, p7);
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p8);
                translator.PushBRIDAVEXDmgType(L, p9);
                
                int __gen_error = LuaAPI.lua_pcall(L, 10, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Actor and ActorLvl go through translator.Push, and the relation enum through its own
        /// overload. The two floats are widened to double by lua_pushnumber.
        /// </summary>
        public void __Gen_Delegate_Imp781(object p0, SLGGame.RefData.Actor p1, SLGGame.RefData.ActorLvl p2, BRIDAVEXRelationType p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                translator.PushBRIDAVEXRelationType(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The FP result is filled by translator.Get from errFunc + 1 into a local before the stack
        /// reset. Reading it after settop would refer to a slot that no longer holds the result.
        /// </summary>
        public TrueSync.FP __Gen_Delegate_Imp782(object p0, SLGBattle.Comp p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBattleComp(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TrueSync.FP __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Although the method returns void, lua_pcall asks for one result. The ref list is first
        /// passed as an argument, then the caller's variable is overwritten with the conversion of
        /// the function's first return value.
        /// </summary>
        public void __Gen_Delegate_Imp783(object p0, ref System.Collections.Generic.List<int> p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Assigning p1 here, before settop, is what carries the Lua result back through
                // the ref parameter.
                p1 = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four arguments: two objects, a bool and an FP struct through its translator overload. No
        /// result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp784(object p0, object p1, bool p2, TrueSync.FP p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The four Vector2 values use the dedicated Vector2 push. The bool result follows Lua
        /// truthiness: only nil and false give false, so a returned 0 gives true, and a missing
        /// result, padded to nil, gives false.
        /// </summary>
        public bool __Gen_Delegate_Imp785(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3, UnityEngine.Vector2 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                translator.PushUnityEngineVector2(L, p3);
                translator.PushUnityEngineVector2(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object, a bool and a float, with the float widened to double. The count 3 matches the
        /// three pushes.
        /// </summary>
        public void __Gen_Delegate_Imp786(object p0, bool p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a TSVector2 filled by translator.Get from the single result slot, after an int
        /// and an FP argument.
        /// </summary>
        public TrueSync.TSVector2 __Gen_Delegate_Imp787(object p0, int p1, TrueSync.FP p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TrueSync.TSVector2 __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments, so lua_pcall gets 0 as the count. The single
        /// result is read into a Touch struct.
        /// </summary>
        public UnityEngine.Touch __Gen_Delegate_Imp788()
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Touch __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Nothing is pushed for the out parameter. Two results are requested: for a Lua `return
        /// true, t`, slot errFunc + 1 holds true for the return value and errFunc + 2 holds t for
        /// p0.
        /// </summary>
        public bool __Gen_Delegate_Imp789(out UnityEngine.Touch p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                translator.Get(L, errFunc + 2, out p0);
                // Reading the second slot before the first is harmless, because both stay on the
                // stack until lua_settop.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three FP values follow the two objects. Each one goes through the FP overload of
        /// translator.Push.
        /// </summary>
        public void __Gen_Delegate_Imp790(object p0, object p1, TrueSync.FP p2, TrueSync.FP p3, TrueSync.FP p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                translator.Push(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Push overloads are picked by static type, so the TSVector in the middle converts
        /// differently from the two TSVector2 values around it.
        /// </summary>
        public void __Gen_Delegate_Imp791(object p0, object p1, TrueSync.TSVector2 p2, TrueSync.TSVector p3, TrueSync.TSVector2 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                translator.Push(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The out bool is not pushed, so the call has 2 arguments for 3 parameters: Lua sees p0
        /// first and p2 second. Result one becomes the enum return value, and result two becomes
        /// p1.
        /// </summary>
        public BRIDAVEXAnimDirection __Gen_Delegate_Imp792(UnityEngine.Vector3 p0, out bool p1, SLGBattle.Comp p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushUnityEngineVector3(L, p0);
                translator.PushSLGBattleComp(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // p1 gets its value from the second result by Lua truthiness, so a missing second
                // return, padded to nil, sets it to false.
                p1 = LuaAPI.lua_toboolean(L, errFunc + 2);
                BRIDAVEXAnimDirection __gen_ret;
                translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments. The single result is fetched with GetObject for WCGActorModel and
        /// cast to that type.
        /// </summary>
        public SLGGame.WCGActorModel __Gen_Delegate_Imp793(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGActorModel __gen_ret = (SLGGame.WCGActorModel)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGActorModel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same shape as the actor-model call, but the result is requested and cast as
        /// WCGActorRace.
        /// </summary>
        public SLGGame.WCGActorRace __Gen_Delegate_Imp794(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGActorRace __gen_ret = (SLGGame.WCGActorRace)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGActorRace));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The StructCommonResource value goes through translator.Push between two objects. Three
        /// pushes match the count 3.
        /// </summary>
        public void __Gen_Delegate_Imp795(object p0, SLGGame.RefData.StructCommonResource p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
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
        /// Two ints are pushed between two objects through xlua_pushinteger. Their order among p1
        /// and p2 is positional on the Lua side.
        /// </summary>
        public void __Gen_Delegate_Imp796(object p0, int p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The GameObject result is fetched by GetObject with its type and cast. As elsewhere, it
        /// is taken before the stack reset.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp797(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Only p0 and p1 are pushed, because out p2 has no input value. The first result gives the
        /// bool return value, and the second is converted to WCGSfxMono for p2.
        /// </summary>
        public bool __Gen_Delegate_Imp798(object p0, SLGGame.RefData.StructCommonResource p1, out SLGGame.WCGSfxMono p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                p2 = (SLGGame.WCGSfxMono)translator.GetObject(L, errFunc + 2, typeof(SLGGame.WCGSfxMono));
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints follow an object. The one result becomes a WCGSfxMono through GetObject and a
        /// cast, read before the stack is reset.
        /// </summary>
        public SLGGame.WCGSfxMono __Gen_Delegate_Imp799(object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGSfxMono __gen_ret = (SLGGame.WCGSfxMono)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGSfxMono));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
