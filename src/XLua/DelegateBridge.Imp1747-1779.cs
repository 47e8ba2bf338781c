/*
 * Routes C# delegate calls into one Lua function held by this DelegateBridge. Each method takes
 * the environment lock, pushes the error handler, then the Lua function named by luaReference,
 * then its own arguments, and calls the function in protected mode. It then turns any single
 * result into a C# value and resets the stack. Every method uses the same luaEnv raw state,
 * translator and lock, and the same luaReference and errorFuncRef. The methods differ only in how
 * many arguments they pass, how each one is pushed and how the result is read back.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with p0 and p1 and returns its one result as a List of
        /// HeroServerData. The stack work is the same in every method below. With a stack of height
        /// 3 on entry, the handler lands at 4 (errFunc), the function at 5, p0 at 6 and p1 at 7.
        /// After the call the single result replaces the function at 5, which is errFunc + 1, and
        /// settop to 3 removes both the handler and the result.
        /// </summary>
        public System.Collections.Generic.List<SLGBattle.HeroServerData> __Gen_Delegate_Imp1747(object p0, SLGGame.RefData.MonsterTeam p1)
        {
            // The lock is on the environment, not on this bridge, so every bridge of one LuaEnv
            // waits on the same lock. A C# lock is reentrant, so if Lua calls back into C# and
            // that code enters another bridge method on the same thread, it does not block.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the handler referenced by errorFuncRef and returns its
                // stack index. Every later index in this method is counted from it, so it has to
                // be pushed before the function and the arguments.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The Lua function goes directly above the handler, and lua_pcall finds it just
                // below the pushed arguments. The push order that follows decides which C#
                // argument lands in which Lua parameter.
                LuaAPI.lua_getref(L, luaReference);
                // p0 is typed only as object, so PushAny picks how to push it from its runtime
                // type. p1 has a static type, so the typed Push overload is used for it.
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // 2 is the number of values pushed after the function. The 1 makes Lua adjust the
                // results to exactly one, padding with nil or dropping extras, so errFunc + 1
                // holds a value whatever the function returns.
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the call failed and its error value sits above the
                // handler. ThrowExceptionFromError is given errFunc - 1, the stack height from
                // before this method pushed anything.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the value at errFunc + 1 to the requested type. It has to be
                // read before settop, because settop pops that slot.
                System.Collections.Generic.List<SLGBattle.HeroServerData> __gen_ret = (System.Collections.Generic.List<SLGBattle.HeroServerData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGBattle.HeroServerData>));
                // Resetting to errFunc - 1 removes the handler and the result in one step and
                // leaves the stack as it was on entry.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with five arguments and ignores any result. lua_pcall is asked
        /// for 0 results, so nothing is read afterwards and settop only has the handler left to
        /// remove.
        /// </summary>
        public void __Gen_Delegate_Imp1748(object p0, uint p1, int p2, uint p3, SLGGame.RefData.Actor p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Each value uses the push call that matches its C# type, in parameter order. The
                // uint values go through xlua_pushuint and the int through xlua_pushinteger. Five
                // values are pushed after the function, matching the 5 passed to lua_pcall.
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushuint(L, p3);
                translator.Push(L, p4);
                
                var __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes nine arguments, the most of any method here. The 9 given to lua_pcall must equal
        /// the number of pushes between lua_getref and the call; otherwise Lua would take one of
        /// the arguments as the function to call.
        /// </summary>
        public void __Gen_Delegate_Imp1749(object p0, float p1, float p2, bool p3, bool p4, int p5, TrueSync.FP p6, bool p7, object p8)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // Each float widens to the double that lua_pushnumber takes, so Lua sees the
                // float's exact binary value. For example, 0.1f arrives as 0.100000001490116…, not
                // as 0.1.
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                // TrueSync.FP is passed through the translator's typed Push rather than
                // lua_pushnumber, so Lua gets whatever form the translator gives that type.
                translator.Push(L, p6);
                LuaAPI.lua_pushboolean(L, p7);
                // The last parameter is typed object, so it goes through PushAny like p0.
                translator.PushAny(L, p8);
                
                var __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Pushes p1 through PushSLGBattleComp, a push on the translator specific to that type, and
        /// the float through lua_pushnumber. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1750(object p0, SLGBattle.Comp p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // This uses a type-specific push method rather than the general Push; the order of
                // pushes is still p0, p1, p2.
                translator.PushSLGBattleComp(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two-argument call with no result. The TrueSync.FP value is pushed through
        /// translator.Push, the same way Imp1749 pushes its FP argument.
        /// </summary>
        public void __Gen_Delegate_Imp1751(object p0, TrueSync.FP p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments ending in a bool. lua_pushboolean passes true and false as Lua booleans,
        /// and the Actor goes through the translator's typed Push.
        /// </summary>
        public void __Gen_Delegate_Imp1752(object p0, uint p1, uint p2, SLGGame.RefData.Actor p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushuint(L, p1);
                LuaAPI.xlua_pushuint(L, p2);
                translator.Push(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                
                var __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Both arguments are typed object and are pushed with PushAny. The single result is
        /// converted to WCGGGUIWndBloodBar by GetObject before the stack is reset.
        /// </summary>
        public SLGGame.WCGGGUIWndBloodBar __Gen_Delegate_Imp1753(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast is applied to what GetObject returns for the requested type; the value
                // is read while it still sits at errFunc + 1.
                SLGGame.WCGGGUIWndBloodBar __gen_ret = (SLGGame.WCGGGUIWndBloodBar)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGGGUIWndBloodBar));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the BRIDAVEXBloodBarType value through its own translator method, then reads one
        /// result as a WCGBloodUICache.
        /// </summary>
        public SLGGame.WCGBloodUICache __Gen_Delegate_Imp1754(object p0, BRIDAVEXBloodBarType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushBRIDAVEXBloodBarType(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGBloodUICache __gen_ret = (SLGGame.WCGBloodUICache)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGBloodUICache));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as Imp1756; only the result type differs. Two enum-typed values are
        /// pushed, each with its own push method, and the result is converted to WCGBloodUICache.
        /// </summary>
        public SLGGame.WCGBloodUICache __Gen_Delegate_Imp1755(object p0, SLGGame.RefData.EnumActorType p1, BRIDAVEXRelationType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumActorType(L, p1);
                translator.PushBRIDAVEXRelationType(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGBloodUICache __gen_ret = (SLGGame.WCGBloodUICache)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGBloodUICache));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes the actor type before the relation type, so Lua receives p0, the actor type and
        /// the relation type as its first, second and third parameters.
        /// </summary>
        public SLGGame.WCGGGUIWndBloodBar __Gen_Delegate_Imp1756(object p0, SLGGame.RefData.EnumActorType p1, BRIDAVEXRelationType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumActorType(L, p1);
                translator.PushBRIDAVEXRelationType(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGGGUIWndBloodBar __gen_ret = (SLGGame.WCGGGUIWndBloodBar)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGGGUIWndBloodBar));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixes a typed enum push with two PushAny calls and asks for no result, so cleanup only
        /// removes the handler.
        /// </summary>
        public void __Gen_Delegate_Imp1757(object p0, SLGGame.RefData.EnumActorType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumActorType(L, p1);
                translator.PushAny(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four values follow the function, matching the 4 given to lua_pcall. The hurt tip type
        /// and the Vector3 each use a translator push made for their type.
        /// </summary>
        public void __Gen_Delegate_Imp1758(object p0, SLGBattle.BRIDAVEXSpecialHurtTipType p1, UnityEngine.Vector3 p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p1);
                // The Vector3 goes through PushUnityEngineVector3 rather than PushAny, because its
                // type is known here.
                translator.PushUnityEngineVector3(L, p2);
                translator.PushAny(L, p3);
                
                var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns the nested type WCGGGUIWndBlood.WCGSpecialHurtUICahceData. The result is read
        /// from errFunc + 1 with GetObject and cast to that type.
        /// </summary>
        public SLGGame.WCGGGUIWndBlood.WCGSpecialHurtUICahceData __Gen_Delegate_Imp1759(object p0, SLGBattle.BRIDAVEXSpecialHurtTipType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGBattleBRIDAVEXSpecialHurtTipType(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGGGUIWndBlood.WCGSpecialHurtUICahceData __gen_ret = (SLGGame.WCGGGUIWndBlood.WCGSpecialHurtUICahceData)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGGGUIWndBlood.WCGSpecialHurtUICahceData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The simplest void form with a typed argument: p0 through PushAny, the Actor through
        /// Push, and zero results requested.
        /// </summary>
        public void __Gen_Delegate_Imp1760(object p0, SLGGame.RefData.Actor p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Alternates float and int pushes. The floats go through lua_pushnumber and the int
        /// through xlua_pushinteger, each in the parameter's position.
        /// </summary>
        public void __Gen_Delegate_Imp1761(object p0, float p1, int p2, float p3, float p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                var __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a bool built from the Lua result rather than converted by the translator.
        /// </summary>
        public bool __Gen_Delegate_Imp1762(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth, where only nil and false count as false. A
                // result of 0 or an empty string therefore gives true, and a function that returns
                // nothing gives false, because the missing result was padded with nil.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns the result converted to
        /// WCGGGUIWndSpecialHurtTipItem. The stack is used the same way as in Imp1753.
        /// </summary>
        public SLGGame.WCGGGUIWndSpecialHurtTipItem __Gen_Delegate_Imp1763(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGGGUIWndSpecialHurtTipItem __gen_ret = (SLGGame.WCGGGUIWndSpecialHurtTipItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGGGUIWndSpecialHurtTipItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a BookmarksType through its own translator method and ignores any result.
        /// </summary>
        public void __Gen_Delegate_Imp1764(object p0, SLGGame.BookmarksType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameBookmarksType(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a GUIWndBookmarksViewObj read at errFunc + 1; the read comes before settop,
        /// which would remove the value.
        /// </summary>
        public SLGGame.GUIWndBookmarksViewObj __Gen_Delegate_Imp1765(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndBookmarksViewObj __gen_ret = (SLGGame.GUIWndBookmarksViewObj)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndBookmarksViewObj));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: the chat channel through its type-specific push, then an int and a bool.
        /// Nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp1766(object p0, SLGGame.ChatChannel p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameChatChannel(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an int through xlua_pushinteger and returns the single result as a ChatInfo.
        /// </summary>
        public SLGGame.ChatInfo __Gen_Delegate_Imp1767(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.ChatInfo __gen_ret = (SLGGame.ChatInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame.ChatInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns the result converted to
        /// GUIWndChatBlockPlayerItem.
        /// </summary>
        public SLGGame.GUIWndChatBlockPlayerItem __Gen_Delegate_Imp1768(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndChatBlockPlayerItem __gen_ret = (SLGGame.GUIWndChatBlockPlayerItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndChatBlockPlayerItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns the result converted to GUIWndChatItem.
        /// </summary>
        public SLGGame.GUIWndChatItem __Gen_Delegate_Imp1769(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndChatItem __gen_ret = (SLGGame.GUIWndChatItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndChatItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns the result converted to GUIWndChatEmojiItem.
        /// </summary>
        public SLGGame.GUIWndChatEmojiItem __Gen_Delegate_Imp1770(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.GUIWndChatEmojiItem __gen_ret = (SLGGame.GUIWndChatEmojiItem)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GUIWndChatEmojiItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a Vector2 and a RadarSearchType through their type-specific translator methods,
        /// in that order, and requests no result.
        /// </summary>
        public void __Gen_Delegate_Imp1771(object p0, UnityEngine.Vector2 p1, SLGGame.RadarSearchType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushSLGGameRadarSearchType(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects, an int and a bool, with no result requested. The handler is still pushed,
        /// because lua_pcall is given its index.
        /// </summary>
        public void __Gen_Delegate_Imp1772(object p0, object p1, int p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                var __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns a float instead of an object, so the translator is not used to read the result.
        /// </summary>
        public float __Gen_Delegate_Imp1773(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tonumber returns a double, which is narrowed here. A result Lua cannot turn
                // into a number gives 0. A value too large for a float, such as 1e300, becomes
                // infinity when cast.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a Vector2 read with translator.Get into an out local instead of GetObject and a
        /// cast.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp1774(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get fills __gen_ret from the slot at errFunc + 1; this has to happen before
                // settop removes that slot.
                translator.Get(L, errFunc + 1, out UnityEngine.Vector2 __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the result as a non-generic IEnumerator, read through GetObject with that
        /// interface type.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp1775(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a bool after p0 and returns the single result converted to RectTransform.
        /// </summary>
        public UnityEngine.RectTransform __Gen_Delegate_Imp1776(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RectTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an int and then a bool, and returns the result converted to RectTransform. This
        /// is Imp1776 with an extra int before the bool.
        /// </summary>
        public UnityEngine.RectTransform __Gen_Delegate_Imp1777(object p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RectTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only method here with a single argument: lua_pcall gets 1 argument and 1 result. The
        /// result is converted to RectTransform.
        /// </summary>
        public UnityEngine.RectTransform __Gen_Delegate_Imp1778(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.RectTransform __gen_ret = (UnityEngine.RectTransform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RectTransform));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Handles the ref parameter by passing p1's current value in and writing the function's
        /// one result back to p1, so the Lua side has to return the new value. With p1 = 5 and a
        /// Lua function that returns 6, p1 is 6 after the call.
        /// </summary>
        public void __Gen_Delegate_Imp1779(object p0, ref int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // One result is requested even though the method returns void, because that result
                // becomes the new value of the ref parameter.
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The write-back happens while the result is still at errFunc + 1; settop on the
                // next line would remove it.
                p1 = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
    }
}
