/*
 * Each method lets a Lua function, held by luaReference, act as a C# delegate with one fixed
 * signature. It takes luaEnvLock and pushes an error handler and then the function. It pushes the
 * C# arguments in declaration order, using a push call suited to each type, and runs the function
 * with lua_pcall. A nonzero status becomes a C# exception through luaEnv.ThrowExceptionFromError.
 * On success, any results are read from fixed slots just above the handler, and the stack is cut
 * back to errFunc - 1, its height before the call, so repeated invocations never grow it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes two fsm.State values to the Lua function as its first and second parameters. The
        /// body runs under luaEnvLock because every method here works on the one Lua stack taken
        /// from luaEnv.rawL. Pushes from two threads would interleave, and one call could run with
        /// another call's arguments.
        /// </summary>
        public void __Gen_Delegate_Imp281(fsm.State p0,fsm.State p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its absolute stack index.
                // Every later position in the method is counted from that index. Example: with 4
                // values already on the stack, the handler lands at 5 (errFunc = 5), the Lua
                // function at 6, and p0 and p1 at 7 and 8.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The translator is needed here because fsm.State is pushed as a C# object rather
                // than as a plain Lua number or boolean.
                var translator = luaEnv.translator;
                // The function has to go on the stack before its arguments, because lua_pcall
                // takes the value just below the nargs arguments as the callee.
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                
                // nargs 2 matches the two pushes above. nresults 0 makes Lua drop anything the
                // function returns. errFunc names the slot whose handler runs if the call raises
                // an error.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                // Any nonzero status is an error. ThrowExceptionFromError receives errFunc - 1,
                // the same height the success path restores. The exception leaves the method
                // before the settop below, and the lock statement still releases luaEnvLock as it
                // unwinds.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                // Removes the handler and everything above it. In the example above, the stack
                // goes from 5 back to 4, exactly as the caller left it.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same sequence as __Gen_Delegate_Imp281 with one fsm.State argument, so lua_pcall is told
        /// nargs 1. A wrong count would make Lua treat a pushed argument as the function, or the
        /// function as an argument.
        /// </summary>
        public void __Gen_Delegate_Imp282(fsm.State p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The RectTransform goes through the translator as an object. The two ints are pushed with
        /// xlua_pushinteger, so the Lua side gets integer values in parameter positions two and
        /// three.
        /// </summary>
        public void __Gen_Delegate_Imp283(UnityEngine.RectTransform p0,int p1,int p2)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three values sit above the function (one object and two integers), hence nargs
                // 3. Nothing is read back, so nresults is 0.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GuildInternalInfo argument, pushed through the general translator.Push, with no
        /// return value.
        /// </summary>
        public void __Gen_Delegate_Imp284(SLGGame.GuildInternalInfo p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The dictionary is handed to translator.Push as a single argument. This method does not
        /// convert it entry by entry, so how the Lua side sees it depends entirely on the
        /// translator.
        /// </summary>
        public void __Gen_Delegate_Imp285(System.Collections.Generic.Dictionary<long, SLGGame.GuildMemberInfo> p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same single-argument shape as __Gen_Delegate_Imp285, for a dictionary of
        /// GuildMemberBasicInfo keyed by long.
        /// </summary>
        public void __Gen_Delegate_Imp286(System.Collections.Generic.Dictionary<long, SLGGame.GuildMemberBasicInfo> p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same single-argument shape, for a dictionary of GuildCityInfo keyed by long.
        /// </summary>
        public void __Gen_Delegate_Imp287(System.Collections.Generic.Dictionary<long, SLGGame.GuildCityInfo> p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// A List of GC2GS_CityScience is pushed as one translator argument. The Lua function gets
        /// exactly one parameter, however many elements the list holds.
        /// </summary>
        public void __Gen_Delegate_Imp288(System.Collections.Generic.List<GC2GS.GC2GS_CityScience> p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same single-argument shape, for a dictionary of PubTask keyed by long.
        /// </summary>
        public void __Gen_Delegate_Imp289(System.Collections.Generic.Dictionary<long, SLGGame.PubTask> p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The enum value goes through PushBRIDAVEXAppLoginPlatformType, a push routine dedicated
        /// to that enum type, instead of the general Push used for class arguments.
        /// </summary>
        public void __Gen_Delegate_Imp290(BRIDAVEXAppLoginPlatformType p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushBRIDAVEXAppLoginPlatformType(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Calls the Lua function with the ray, the float and the int, and expects two results
        /// back. The first becomes the bool return value and the second fills the out parameter p1.
        /// p1 itself is never pushed, because an out parameter only carries a value back to the
        /// caller.
        /// </summary>
        public bool __Gen_Delegate_Imp291(UnityEngine.Ray p0,out UnityEngine.RaycastHit p1,float p2,int p3)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Ray is a struct and has its own push routine, PushUnityEngineRay, rather than
                // the general object Push.
                translator.PushUnityEngineRay(L, p0);
                // The float widens exactly to a Lua number, and the int is pushed as a Lua
                // integer. The Lua function sees ray, p2, p3 as its three parameters.
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                
                // nresults 2 makes Lua pad with nil, or drop extras, so that exactly two results
                // occupy errFunc + 1 and errFunc + 2. Example: with errFunc = 5, the first result
                // is at 6 and the second at 7, whatever the function returned.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 2, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The second result is converted into p1. This must happen before the settop
                // below, which discards both result slots. p1 is an out parameter, so it has to be
                // assigned on every normal return, and this line does that.
                translator.Get(L, errFunc + 2, out p1);
                
                // lua_toboolean yields false only for nil and false. So a Lua function that
                // returns nothing gives false here, while a returned 0 gives true under Lua's
                // truth rules.
                bool gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                // Both results have already been copied into C# values, so the stack can be cut
                // back to its height before the call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        /// <summary>
        /// Ray, float and int go in, as in __Gen_Delegate_Imp291. A single result, read from
        /// errFunc + 1, is returned as a RaycastHit array.
        /// </summary>
        public UnityEngine.RaycastHit[] __Gen_Delegate_Imp292(UnityEngine.Ray p0,float p1,int p2)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushUnityEngineRay(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // One result requested, so Lua leaves exactly one value (nil if the function
                // returned none) at errFunc + 1, the slot the function occupied.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // GetObject converts the slot toward the RaycastHit array type. The cast then
                // gives the typed array the method returns.
                UnityEngine.RaycastHit[] gen_ret = (UnityEngine.RaycastHit[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RaycastHit[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        /// <summary>
        /// Passes two Vector2 values, a float and an int, in that order, and returns one
        /// RaycastHit2D.
        /// </summary>
        public UnityEngine.RaycastHit2D __Gen_Delegate_Imp293(UnityEngine.Vector2 p0,UnityEngine.Vector2 p1,float p2,int p3)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Vector2 uses its own push routine, PushUnityEngineVector2, rather than the
                // general object Push; both vectors go through it in parameter order.
                translator.PushUnityEngineVector2(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four values were pushed after the function (two vectors, one number, one
                // integer), hence nargs 4 with one result.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                UnityEngine.RaycastHit2D gen_ret;
                // RaycastHit2D is a struct, so it is filled through an out overload of Get instead
                // of the GetObject-and-cast path used for the arrays.
                translator.Get(L, errFunc + 1, out gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        /// <summary>
        /// Same inputs as __Gen_Delegate_Imp292 (a Ray, a float and an int), but the single result
        /// is converted to a RaycastHit2D array.
        /// </summary>
        public UnityEngine.RaycastHit2D[] __Gen_Delegate_Imp294(UnityEngine.Ray p0,float p1,int p2)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushUnityEngineRay(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // The result at errFunc + 1 is converted and cast before settop removes it.
                UnityEngine.RaycastHit2D[] gen_ret = (UnityEngine.RaycastHit2D[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RaycastHit2D[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return gen_ret;
            }
        }
        /// <summary>
        /// All three arguments are ints pushed directly through LuaAPI, so this method never
        /// fetches the translator.
        /// </summary>
        public void __Gen_Delegate_Imp295(int p0,int p1,int p2)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                
                // Three integers above the function, hence nargs 3, and no result is kept.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        public void __Gen_Delegate_Imp296(SLGGame.ApparatusItemModel p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Two object arguments, an ApparatusItemModel then a BaseBuildingModel. They reach Lua in
        /// that order as the first and second parameters.
        /// </summary>
        public void __Gen_Delegate_Imp297(SLGGame.ApparatusItemModel p0,SLGGame.BaseBuildingModel p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Only primitive pushes are needed, so the translator is not fetched here either.
        /// </summary>
        public void __Gen_Delegate_Imp298(int p0,long p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // lua_pushint64 is used for the long so the full 64-bit value is passed. The int
                // before it goes through xlua_pushinteger.
                LuaAPI.lua_pushint64(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The EnumItemType value uses its dedicated push routine, then the int follows as the
        /// second parameter.
        /// </summary>
        public void __Gen_Delegate_Imp299(SLGGame.RefData.EnumItemType p0,int p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushSLGGameRefDataEnumItemType(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Both arguments have the same type, so only their order tells the Lua function which is
        /// which: p0 arrives first and p1 second.
        /// </summary>
        public void __Gen_Delegate_Imp300(SLGGame.AstrologyItemModel p0,SLGGame.AstrologyItemModel p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// As in __Gen_Delegate_Imp300, the two ScienceItemModel values arrive in declaration
        /// order.
        /// </summary>
        public void __Gen_Delegate_Imp301(SLGGame.ScienceItemModel p0,SLGGame.ScienceItemModel p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GuildInfo argument, pushed through the general translator path, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp302(SLGGame.GuildInfo p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GuildInvitationInfo argument, same shape as __Gen_Delegate_Imp302.
        /// </summary>
        public void __Gen_Delegate_Imp303(SLGGame.GuildInvitationInfo p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GuildApplyInfo argument, same shape as __Gen_Delegate_Imp302.
        /// </summary>
        public void __Gen_Delegate_Imp304(SLGGame.GuildApplyInfo p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The nullable int is not pushed as an integer. It goes through PushAny, the general path
        /// that takes any value. An Int32? with no value becomes a null reference when boxed, so it
        /// reaches PushAny as null rather than as a number.
        /// </summary>
        public void __Gen_Delegate_Imp305(System.Int32? p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndSubMemberSortTab argument through translator.Push, with nargs 1 and no result.
        /// </summary>
        public void __Gen_Delegate_Imp306(SLGGame.GUIWndSubMemberSortTab p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One DataHero argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp307(SLGGame.HeroModule.DataHero p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndHeroInfoTog argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp308(SLGGame.GUIWndHeroInfoTog p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One ItemReward argument; the same type appears again below, paired with an int or a
        /// bool.
        /// </summary>
        public void __Gen_Delegate_Imp309(SLGGame.ItemReward p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndSubHeroArmyTab argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp310(SLGGame.GUIWndSubHeroArmyTab p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndSubHeroCampTab argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp311(SLGGame.GUIWndSubHeroCampTab p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The EquipmentInfo goes through the general Push, and the EnumEquipSlot through its
        /// dedicated push routine. The Lua function receives them as its first and second
        /// parameters.
        /// </summary>
        public void __Gen_Delegate_Imp312(SLGGame.EquipmentInfo p0,SLGGame.RefData.EnumEquipSlot p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.PushSLGGameRefDataEnumEquipSlot(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndSubHeroListTab argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp313(SLGGame.GUIWndSubHeroListTab p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndSubSkillItem argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp314(SLGGame.GUIWndSubSkillItem p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndHeroSelectNewItem argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp315(SLGGame.GUIWndHeroSelectNewItem p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndEquipInfoItem argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp316(SLGGame.GUIWndEquipInfoItem p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndRewardBoxItem argument, same single-argument sequence.
        /// </summary>
        public void __Gen_Delegate_Imp317(SLGGame.GUIWndRewardBoxItem p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Here the int comes first and the ItemReward second. The pushes follow the C# parameter
        /// order, so the Lua function must take the integer as its first parameter.
        /// </summary>
        public void __Gen_Delegate_Imp318(int p0,SLGGame.ItemReward p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// A HeroRune object followed by an int, for two parameters in total.
        /// </summary>
        public void __Gen_Delegate_Imp319(SLGGame.RefData.HeroRune p0,int p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// The bool is pushed with lua_pushboolean, so Lua receives true or false rather than a
        /// number.
        /// </summary>
        public void __Gen_Delegate_Imp320(SLGGame.ItemReward p0,bool p1)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One GUIWndTaskBoxItem argument. Like every method here, it restores the stack to errFunc
        /// - 1 before returning.
        /// </summary>
        public void __Gen_Delegate_Imp321(SLGGame.GUIWndTaskBoxItem p0)
        {
        
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
            
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}
