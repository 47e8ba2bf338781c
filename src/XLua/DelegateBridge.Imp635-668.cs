/*
 * Implements Lua-backed delegate bodies. Each method calls the Lua function referenced by
 * luaReference with its C# arguments and converts any result back to C#. Every method follows the
 * same sequence under luaEnv.luaEnvLock. It pushes the error handler and keeps its stack index as
 * oldTop, then pushes the target function and the arguments in declaration order. It runs
 * lua_pcall with that handler, raises a C# exception on a nonzero status, reads results from
 * oldTop + 1 upward, and resets the stack to oldTop - 1. The methods share the environment's raw
 * Lua state, its translator and its lock, and differ only in how each parameter is pushed and each
 * result is read.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function with three arguments and discards anything it returns.
        /// Worked stack trace, assuming oldTop comes back as 5: the function sits at 6 and p0..p2
        /// at 7..9. lua_pcall(L, 3, 0, 5) consumes slots 6..9, and settop(4) then removes the
        /// handler, leaving the stack at its height before the call.
        /// </summary>
        public void __Gen_Delegate_Imp635(object p0, object p1, TrueSync.TSVector p2)
        {
            // The lock covers every touch of the shared Lua stack, so two threads cannot
            // interleave pushes on rawL. C# locks are reentrant, so if the Lua function calls back
            // into C# and reaches another bridge method on the same thread, that thread enters
            // again instead of deadlocking.
            lock (luaEnv.luaEnvLock)
            {
                // load_error_func pushes the handler stored under errorFuncRef. oldTop is then
                // used as that handler's stack index in lua_pcall, and oldTop - 1 is the stack
                // height before this call pushed anything.
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                // The callee must be pushed before any argument, because lua_pcall expects the
                // function directly below its arguments.
                LuaAPI.lua_getref(L, luaReference);
                // Object-typed parameters go through PushAny, which is given no static type. The
                // struct-typed parameters below use typed Push overloads chosen at compile time.
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                // TSVector is a struct, so it binds to the typed Push overload rather than going
                // through PushAny.
                translator.Push(L, p2);
                
                
                // The argument count must equal the number of values pushed after the function.
                // With nresults 0, lua_pcall itself drops whatever the Lua function returns.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                // A nonzero status means the Lua call failed. The exception call receives the
                // pre-call height, oldTop - 1, not the handler index. Without this check, a
                // failure in a void method would pass unnoticed, because the settop below would
                // silently discard the error value.
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                // Resetting to oldTop - 1 pops the handler as well as any leftovers. Skipping it
                // would leave at least one extra slot per call, and the stack would grow with
                // every invocation.
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Same shape as the three-argument variant, with a second TSVector appended, so the call
        /// count becomes 4.
        /// </summary>
        public void __Gen_Delegate_Imp636(object p0, object p1, TrueSync.TSVector p2, TrueSync.TSVector p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                translator.Push(L, p2);
                
                
                translator.Push(L, p3);
                
                
                // Exactly four values follow the function: p0, p1, p2 and p3, in that order.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Returns one Lua value as a PlayerBaseInfo. With nresults 1, lua_pcall leaves exactly one
        /// value where the function used to be, at oldTop + 1, and pads with nil if the Lua
        /// function returns nothing.
        /// </summary>
        public SLGBattle.PlayerBaseInfo __Gen_Delegate_Imp637(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                // Two arguments are passed and one result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // GetObject is handed the target type so it can convert the Lua value, and the C#
                // cast then narrows the object it returns. This read has to happen before settop,
                // which discards the result slot.
                SLGBattle.PlayerBaseInfo __gen_ret = (SLGBattle.PlayerBaseInfo)translator.GetObject(L, oldTop + 1, typeof(SLGBattle.PlayerBaseInfo));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Lua receives arguments by position, so the four pushes must keep the signature's order:
        /// the object, the two uints, then the FP.
        /// </summary>
        public void __Gen_Delegate_Imp638(object p0, uint p1, uint p2, TrueSync.FP p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // Both uint parameters use the unsigned push, not xlua_pushinteger, which the
                // Int32 parameters elsewhere in this class use.
                LuaAPI.xlua_pushuint(L, p1);
                
                LuaAPI.xlua_pushuint(L, p2);
                
                
                // FP is pushed through its typed Push overload, like the vector structs.
                translator.Push(L, p3);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a bool through lua_toboolean, which follows Lua truthiness.
        /// Only nil and false give false, so a Lua 0 or an empty string yields true here.
        /// </summary>
        public Boolean __Gen_Delegate_Imp639(object p0, object p1, TrueSync.TSVector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                translator.Push(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // If the Lua function returns nothing, nresults 1 pads the slot with nil, so the
                // method returns false.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses four push styles in declaration order: PushAny for the objects, xlua_pushinteger
        /// for the Int32, the typed overload for TSVector and lua_pushnumber for the Single.
        /// </summary>
        public Boolean __Gen_Delegate_Imp640(object p0, Int32 p1, object p2, TrueSync.TSVector p3, Single p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                translator.PushAny(L, p2);
                
                
                translator.Push(L, p3);
                
                // lua_pushnumber widens the float to a Lua number. For example, 0.5f arrives
                // exactly as 0.5, while 0.1f arrives as its float value widened, not as the
                // decimal 0.1.
                LuaAPI.lua_pushnumber(L, p4);
                
                // Five arguments are passed and one boolean result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes thirteen parameters, all pushed in declaration order. The 13 passed to lua_pcall
        /// must be updated whenever a parameter is added or removed, or Lua will treat a missing or
        /// extra value as the wrong argument.
        /// </summary>
        public void __Gen_Delegate_Imp641(object p0, object p1, SLGBattle.SkillLevelData p2, TrueSync.FP p3, TrueSync.FP p4, TrueSync.FP p5, Boolean p6, uint p7, uint p8, Int32 p9, SLGBattle.BRIDAVEXSpecialHurtTipType p10, Boolean p11, TrueSync.TSVector p12)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                translator.Push(L, p2);
                
                
                translator.Push(L, p3);
                
                
                translator.Push(L, p4);
                
                
                translator.Push(L, p5);
                
                // Each bool uses lua_pushboolean, so Lua sees true or false rather than a number.
                LuaAPI.lua_pushboolean(L, p6);
                
                LuaAPI.xlua_pushuint(L, p7);
                
                LuaAPI.xlua_pushuint(L, p8);
                
                LuaAPI.xlua_pushinteger(L, p9);
                
                // The SpecialHurtTipType parameter uses its own translator push method rather than
                // a generic overload. It sits between the Int32 and the second bool, exactly as in
                // the signature.
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p10);
                LuaAPI.lua_pushboolean(L, p11);
                
                
                translator.Push(L, p12);
                
                
                // The count of 13 matches the pushes above: p0 through p12.
                int __gen_error = LuaAPI.lua_pcall(L, 13, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object, an Int32 and three more objects, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp642(object p0, Int32 p1, object p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                // Five values are on the stack after the function, so nargs is 5.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// The BattleProces argument is pushed through a dedicated translator method rather than
        /// the generic Push used for the vector structs.
        /// </summary>
        public void __Gen_Delegate_Imp643(object p0, object p1, SLGBattle.BattleProces p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                translator.PushSLGBattleBattleProces(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Takes eight parameters. The FP uses the typed overload, and the enum uses the same
        /// dedicated push method as in the thirteen-parameter variant above.
        /// </summary>
        public void __Gen_Delegate_Imp644(object p0, object p1, TrueSync.FP p2, Int32 p3, uint p4, uint p5, SLGBattle.BRIDAVEXSpecialHurtTipType p6, Boolean p7)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                translator.Push(L, p2);
                
                LuaAPI.xlua_pushinteger(L, p3);
                
                LuaAPI.xlua_pushuint(L, p4);
                
                LuaAPI.xlua_pushuint(L, p5);
                
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p6);
                LuaAPI.lua_pushboolean(L, p7);
                
                // The count of 8 covers p0 through p7.
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Converts a Lua result into an SlgVector3 through translator.Get with an out local. This
        /// is the pattern used here for every struct return, instead of GetObject plus a cast.
        /// </summary>
        public SLGBattle.SlgVector3 __Gen_Delegate_Imp645(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Get fills __gen_ret from the single result slot at oldTop + 1, before settop
                // discards it.
                SLGBattle.SlgVector3 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes one SLGVector2 and two floats, and ignores any Lua return values.
        /// </summary>
        public void __Gen_Delegate_Imp646(SLGBattle.SLGVector2 p0, Single p1, Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                LuaAPI.lua_pushnumber(L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Takes two vectors and a float and returns an SLGVector2, read from the single result
        /// slot.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp647(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1, Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Reading into an out local keeps the returned struct independent of the Lua
                // stack, which is cleared on the next line.
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-vector input and a single vector result, following the same push, call, read and
        /// reset order.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp648(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two vectors and expects no result, so nresults is 0 and nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp649(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Takes a single vector and requests nothing back.
        /// </summary>
        public void __Gen_Delegate_Imp650(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// Maps one vector to another through the Lua function. The result comes from oldTop + 1,
        /// the slot the function occupied before the call.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp651(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a C# string.
        /// </summary>
        public System.String __Gen_Delegate_Imp652(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // lua_tostring reads the result slot. Under Lua's own conversion rules, an integer
                // result of 3 comes back as the string "3".
                string __gen_ret = LuaAPI.lua_tostring(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a vector followed by an arbitrary object and reads back one string.
        /// </summary>
        public System.String __Gen_Delegate_Imp653(SLGBattle.SLGVector2 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the single Lua result as an Int32.
        /// </summary>
        public System.Int32 __Gen_Delegate_Imp654(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // xlua_tointeger reads the result at oldTop + 1 as an Int32.
                int __gen_ret = LuaAPI.xlua_tointeger(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool using Lua truthiness, so any non-nil, non-false result gives true.
        /// </summary>
        public Boolean __Gen_Delegate_Imp655(SLGBattle.SLGVector2 p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float computed by the Lua function from two vectors.
        /// </summary>
        public Single __Gen_Delegate_Imp656(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // lua_tonumber yields a double, which is narrowed to float here. For example, 0.1
                // becomes 0.100000001..., which no longer equals 0.1 when widened back. A nil or
                // non-numeric result reads as 0.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// All four parameters are floats pushed with lua_pushnumber, so this is the one method in
        /// the class that never fetches the translator.
        /// </summary>
        public Single __Gen_Delegate_Imp657(Single p0, Single p1, Single p2, Single p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                
                LuaAPI.lua_pushnumber(L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                
                LuaAPI.lua_pushnumber(L, p3);
                
                // Four numbers are passed and one result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The double-to-float narrowing loses the same precision as in the two-vector
                // float method above.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the vector before the float, and Lua receives them in that order.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp658(SLGBattle.SLGVector2 p0, Single p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                LuaAPI.lua_pushnumber(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reduces one vector to a float returned by Lua.
        /// </summary>
        public Single __Gen_Delegate_Imp659(SLGBattle.SLGVector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The single result is narrowed from double to float. Keep this read before
                // settop.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The ref parameter p2 is both input and output. Its current value is pushed as the third
        /// argument, and lua_pcall requests two results: the declared return value first and the
        /// new p2 second.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp660(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1, ref SLGBattle.SLGVector2 p2, Single p3, Single p4, Single p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                // p2 is pushed by value. Changes the Lua function makes to its copy reach the
                // caller only through the second return value.
                translator.Push(L, p2);
                
                LuaAPI.lua_pushnumber(L, p3);
                
                LuaAPI.lua_pushnumber(L, p4);
                
                LuaAPI.lua_pushnumber(L, p5);
                
                // With nresults 2, the return value lands at oldTop + 1 and the updated p2 at
                // oldTop + 2. If the Lua function returns only one value, the second slot is nil.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 2, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Assigning p2 here writes to the caller's variable, because it is passed by ref.
                // Both reads must finish before settop drops the two result slots.
                translator.Get(L, oldTop + 2, out p2);
                
                // The declared return value is read from the first result slot, below the one used
                // for p2.
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The float comes before the vector here, the reverse of the vector-and-float variant
        /// above. Swapping the two pushes would hand the Lua function its arguments in the wrong
        /// positions.
        /// </summary>
        public SLGBattle.SLGVector2 __Gen_Delegate_Imp661(Single p0, SLGBattle.SLGVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SLGVector2 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Compares two vectors on the Lua side and returns the result by Lua truthiness.
        /// </summary>
        public Boolean __Gen_Delegate_Imp662(SLGBattle.SLGVector2 p0, SLGBattle.SLGVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an SLGVector2 and an IntVector2, each through its typed overload, and ignores any
        /// returns.
        /// </summary>
        public void __Gen_Delegate_Imp663(SLGBattle.SLGVector2 p0, SLGBattle.IntVector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                
                LuaAPI.lua_settop(L, oldTop - 1);
                
            }
        }
        
        /// <summary>
        /// SlgVector3 counterpart of the two-vector-and-float method, returning a new SlgVector3
        /// from the single result slot.
        /// </summary>
        public SLGBattle.SlgVector3 __Gen_Delegate_Imp664(SLGBattle.SlgVector3 p0, SLGBattle.SlgVector3 p1, Single p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                LuaAPI.lua_pushnumber(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SlgVector3 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Maps one SlgVector3 to another through the Lua function.
        /// </summary>
        public SLGBattle.SlgVector3 __Gen_Delegate_Imp665(SLGBattle.SlgVector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SlgVector3 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Reduces an SlgVector3 to a float. The double result is narrowed with the same precision
        /// loss as the other float returns.
        /// </summary>
        public Single __Gen_Delegate_Imp666(SLGBattle.SlgVector3 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a float computed from two SlgVector3 values.
        /// </summary>
        public Single __Gen_Delegate_Imp667(SLGBattle.SlgVector3 p0, SLGBattle.SlgVector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Combines two SlgVector3 values into one on the Lua side. Like every method here, it
        /// leaves the stack at oldTop - 1 before returning.
        /// </summary>
        public SLGBattle.SlgVector3 __Gen_Delegate_Imp668(SLGBattle.SlgVector3 p0, SLGBattle.SlgVector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL; int oldTop = LuaAPI.load_error_func(L, errorFuncRef); 
var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SLGBattle.SlgVector3 __gen_ret;translator.Get(L, oldTop + 1, out __gen_ret);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        
        
    }
}
