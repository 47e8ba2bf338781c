/*
 * Forwards calls made through C# delegates to a Lua function, with one public method per delegate
 * signature and all of them sharing one calling sequence. Each method takes luaEnv.luaEnvLock and
 * pushes the error handler found through errorFuncRef. It then pushes the Lua function found
 * through luaReference, followed by the arguments in parameter order, and runs lua_pcall with the
 * handler's stack index. A non-zero status is passed to luaEnv.ThrowExceptionFromError; otherwise
 * the single result, if any, is converted to the declared C# type. On the normal path the stack is
 * reset with lua_settop to its height before the call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {	
            /// <summary>
            /// Calls the Lua function with five arguments and takes no result. The long goes
            /// through lua_pushint64 so all 64 bits reach Lua, and the QueueType enum uses its own
            /// typed pusher rather than PushAny.
            /// </summary>
            public void __Gen_Delegate_Imp1982(object p0, long p1, SLGGame.QueueType p2, int p3, float p4)
            {
                // The whole push, call and pop sequence runs under luaEnv.luaEnvLock. Every bridge
                // method works on the same raw Lua stack, so pushes from two callers holding no
                // common lock could mix into one argument list.
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    // load_error_func pushes the error handler and returns its stack index. For
                    // example, with 3 values already on the stack the handler lands at 4, so
                    // errFunc is 4, the function goes to 5, and the five arguments go to 6 through
                    // 10.
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    // The Lua function must be pushed directly after the handler and before the
                    // arguments, because lua_pcall expects it just below the nargs values it is
                    // told about.
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.lua_pushint64(_L, p1);
                    translator_.PushSLGGameQueueType(_L, p2);
                    LuaAPI.xlua_pushinteger(_L, p3);
                    // The float is pushed as a Lua number, so the Lua side sees it widened to the
                    // number type of the Lua build.
                    LuaAPI.lua_pushnumber(_L, p4);
                    
                    // The 5 must equal the number of values pushed after the function. A mismatch
                    // would make lua_pcall treat an argument as the function, or leave stray
                    // values behind. The result count of 0 means anything the Lua function returns
                    // is dropped.
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // Setting the top to errFunc - 1 also pops the handler. In the example above,
                    // the stack goes back to exactly 3 values.
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Passes the object and four booleans, each becoming a Lua boolean, with a result
            /// count of 0.
            /// </summary>
            public void __Gen_Delegate_Imp1983(object p0, bool p1, bool p2, bool p3, bool p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.lua_pushboolean(_L, p1);
                    LuaAPI.lua_pushboolean(_L, p2);
                    LuaAPI.lua_pushboolean(_L, p3);
                    LuaAPI.lua_pushboolean(_L, p4);
                    
                    // Five pushes follow the function here as well: one PushAny and four
                    // lua_pushboolean calls.
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Four arguments: the object, two enums through their typed pushers, and a Vector2
            /// through PushUnityEngineVector2. The count of 4 given to lua_pcall matches these four
            /// pushes.
            /// </summary>
            public void __Gen_Delegate_Imp1984(object p0, SLGGame.WorldMapMenuType p1, UnityEngine.Vector2 p2, SLGGame.WorldMapMenuResType p3)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameWorldMapMenuType(_L, p1);
                    translator_.PushUnityEngineVector2(_L, p2);
                    translator_.PushSLGGameWorldMapMenuResType(_L, p3);
                    
                    // No result is requested, so nothing needs to be read between the status check
                    // and lua_settop.
                    int __gen_error = LuaAPI.lua_pcall(_L, 4, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Same sequence as the four-argument menu call but without the menu type, so lua_pcall
            /// is told 3 arguments.
            /// </summary>
            public void __Gen_Delegate_Imp1985(object p0, UnityEngine.Vector2 p1, SLGGame.WorldMapMenuResType p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushUnityEngineVector2(_L, p1);
                    translator_.PushSLGGameWorldMapMenuResType(_L, p2);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Passes the object, an EnumFunctionType through its typed pusher, and two booleans;
            /// nothing is returned.
            /// </summary>
            public void __Gen_Delegate_Imp1986(object p0, SLGGame.RefData.EnumFunctionType p1, bool p2, bool p3)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameRefDataEnumFunctionType(_L, p1);
                    LuaAPI.lua_pushboolean(_L, p2);
                    LuaAPI.lua_pushboolean(_L, p3);
                    
                    // The argument count of 4 covers the object, the enum and both booleans pushed
                    // after the function.
                    int __gen_error = LuaAPI.lua_pcall(_L, 4, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// First of the value-returning calls. lua_pcall is asked for exactly one result, so
            /// Lua pads with nil when the function returns nothing and drops any extra values.
            /// </summary>
            public string __Gen_Delegate_Imp1987(object p0, SLGGame.RefData.EnumBuffValueType p1, float p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameRefDataEnumBuffValueType(_L, p1);
                    LuaAPI.lua_pushnumber(_L, p2);
                    
                    // The float argument goes to Lua as a number, and the buff value type goes
                    // through its own enum pusher.
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // After lua_pcall the function and its arguments are gone, and the single
                    // result sits where the function was, at errFunc + 1; with errFunc 4 that is
                    // index 5. The string is read before lua_settop, because popping first would
                    // discard it.
                    string __gen_ret = LuaAPI.lua_tostring(_L, errFunc + 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Returns the Lua function's answer as a bool. The MilitaryRankDoc argument goes
            /// through the generic Push overload rather than PushAny.
            /// </summary>
            public bool __Gen_Delegate_Imp1988(object p0, SLGGame.RefData.MilitaryRankDoc p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.Push(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // lua_toboolean follows Lua truthiness: nil and false give false, and any
                    // other value, 0 included, gives true. A Lua function that returns nothing
                    // therefore yields false here.
                    bool __gen_ret = LuaAPI.lua_toboolean(_L, errFunc + 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Returns an object built on the Lua side as GUIWndPlayerAttributeItem. Both inputs go
            /// through PushAny, so their Lua form depends on their runtime types.
            /// </summary>
            public SLGGame.GUIWndPlayerAttributeItem __Gen_Delegate_Imp1989(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // GetObject reads the single result at errFunc + 1 for the requested type, and
                    // the explicit cast gives it the method's return type. Both steps happen
                    // before lua_settop removes the value.
                    SLGGame.GUIWndPlayerAttributeItem __gen_ret = (SLGGame.GUIWndPlayerAttributeItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndPlayerAttributeItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Five arguments: the object, a SkillSummaryDoc through Push, and then a boolean, an
            /// int and a boolean in that order, matching the count of 5.
            /// </summary>
            public void __Gen_Delegate_Imp1990(object p0, SLGGame.RefData.SkillSummaryDoc p1, bool p2, int p3, bool p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.Push(_L, p1);
                    LuaAPI.lua_pushboolean(_L, p2);
                    LuaAPI.xlua_pushinteger(_L, p3);
                    LuaAPI.lua_pushboolean(_L, p4);
                    
                    // No result is requested, so lua_settop to errFunc - 1 alone restores the
                    // stack.
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Same two-object shape as the other item factories; only the requested result type,
            /// GUIWndPlayerIconSelectItem, differs.
            /// </summary>
            public SLGGame.GUIWndPlayerIconSelectItem __Gen_Delegate_Imp1991(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // The requested type passed to GetObject and the cast must name the same type;
                    // changing one without the other would make the conversion and the cast
                    // disagree.
                    SLGGame.GUIWndPlayerIconSelectItem __gen_ret = (SLGGame.GUIWndPlayerIconSelectItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndPlayerIconSelectItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Two-object call whose single result is read back as GUIWndPlayerTalentBonusItem from
            /// errFunc + 1.
            /// </summary>
            public SLGGame.GUIWndPlayerTalentBonusItem __Gen_Delegate_Imp1992(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GUIWndPlayerTalentBonusItem __gen_ret = (SLGGame.GUIWndPlayerTalentBonusItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndPlayerTalentBonusItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Passes the object, a MasterSkillDoc through Push, and two ints through
            /// xlua_pushinteger; no result is read.
            /// </summary>
            public void __Gen_Delegate_Imp1993(object p0, SLGGame.RefData.MasterSkillDoc p1, int p2, int p3)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.Push(_L, p1);
                    LuaAPI.xlua_pushinteger(_L, p2);
                    LuaAPI.xlua_pushinteger(_L, p3);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 4, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Argument order on the Lua stack follows parameter order exactly: object, object,
            /// int, object, and then the science type through its enum pusher.
            /// </summary>
            public void __Gen_Delegate_Imp1994(object p0, object p1, int p2, object p3, SLGGame.RefData.EnumSciencePlusType p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    LuaAPI.xlua_pushinteger(_L, p2);
                    translator_.PushAny(_L, p3);
                    translator_.PushSLGGameRefDataEnumSciencePlusType(_L, p4);
                    
                    // The count of 5 matches the five pushes; the int between objects has to stay
                    // third for the Lua function to see it in that position.
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Four objects through PushAny and one boolean in the third slot, with no result
            /// requested.
            /// </summary>
            public void __Gen_Delegate_Imp1995(object p0, object p1, bool p2, object p3, object p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    LuaAPI.lua_pushboolean(_L, p2);
                    translator_.PushAny(_L, p3);
                    translator_.PushAny(_L, p4);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Two-object call returning GUIWndPlayerStrengthPointItem, read from the slot the
            /// function occupied before the call.
            /// </summary>
            public SLGGame.GUIWndPlayerStrengthPointItem __Gen_Delegate_Imp1996(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GUIWndPlayerStrengthPointItem __gen_ret = (SLGGame.GUIWndPlayerStrengthPointItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndPlayerStrengthPointItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Passes the object, a boolean, another object and a long; the long uses lua_pushint64
            /// like the other 64-bit parameters.
            /// </summary>
            public void __Gen_Delegate_Imp1997(object p0, bool p1, object p2, long p3)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.lua_pushboolean(_L, p1);
                    translator_.PushAny(_L, p2);
                    LuaAPI.lua_pushint64(_L, p3);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 4, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Two arguments: the object and a PushMessageSwitch through the generic Push overload;
            /// the result count of 0 discards any return value.
            /// </summary>
            public void __Gen_Delegate_Imp1998(object p0, SLGGame.RefData.PushMessageSwitch p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.Push(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Passes the object and a LeaderBoardType through its typed pusher, so lua_pcall is
            /// told 2 arguments.
            /// </summary>
            public void __Gen_Delegate_Imp1999(object p0, SLGGame.LeaderBoardType p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameLeaderBoardType(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Three arguments: the object, an int, and the LeaderBoardType last, in that Lua stack
            /// order.
            /// </summary>
            public void __Gen_Delegate_Imp2000(object p0, int p1, SLGGame.LeaderBoardType p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.xlua_pushinteger(_L, p1);
                    translator_.PushSLGGameLeaderBoardType(_L, p2);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Two-object call whose single result is converted to GUIWndLeaderBoardItem before the
            /// stack is reset.
            /// </summary>
            public SLGGame.GUIWndLeaderBoardItem __Gen_Delegate_Imp2001(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GUIWndLeaderBoardItem __gen_ret = (SLGGame.GUIWndLeaderBoardItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndLeaderBoardItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Passes the object, a boolean and a long; the 3 given to lua_pcall counts those three
            /// pushes and not the function.
            /// </summary>
            public void __Gen_Delegate_Imp2002(object p0, bool p1, long p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.lua_pushboolean(_L, p1);
                    LuaAPI.lua_pushint64(_L, p2);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Two-object call returning GuiWndDailyCheckinGridItem from the one requested result.
            /// </summary>
            public SLGGame.GuiWndDailyCheckinGridItem __Gen_Delegate_Imp2003(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GuiWndDailyCheckinGridItem __gen_ret = (SLGGame.GuiWndDailyCheckinGridItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GuiWndDailyCheckinGridItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Two-object call returning GUIWndMonthlyCardHeroSelectGridItem, following the same
            /// read-before-settop order.
            /// </summary>
            public SLGGame.GUIWndMonthlyCardHeroSelectGridItem __Gen_Delegate_Imp2004(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GUIWndMonthlyCardHeroSelectGridItem __gen_ret = (SLGGame.GUIWndMonthlyCardHeroSelectGridItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GUIWndMonthlyCardHeroSelectGridItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Two-object call returning GuiWndRechargeGiftBagDetailsGridItem from index errFunc +
            /// 1.
            /// </summary>
            public SLGGame.GuiWndRechargeGiftBagDetailsGridItem __Gen_Delegate_Imp2005(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GuiWndRechargeGiftBagDetailsGridItem __gen_ret = (SLGGame.GuiWndRechargeGiftBagDetailsGridItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GuiWndRechargeGiftBagDetailsGridItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Three objects through PushAny followed by two booleans; nothing is returned.
            /// </summary>
            public void __Gen_Delegate_Imp2006(object p0, object p1, object p2, bool p3, bool p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    translator_.PushAny(_L, p2);
                    LuaAPI.lua_pushboolean(_L, p3);
                    LuaAPI.lua_pushboolean(_L, p4);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Passes the object, two ints and two booleans in parameter order, for five arguments
            /// in total.
            /// </summary>
            public void __Gen_Delegate_Imp2007(object p0, int p1, int p2, bool p3, bool p4)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.xlua_pushinteger(_L, p1);
                    LuaAPI.xlua_pushinteger(_L, p2);
                    LuaAPI.lua_pushboolean(_L, p3);
                    LuaAPI.lua_pushboolean(_L, p4);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 5, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Passes the object, a RechargeGiftBagListWndTabType through its typed pusher, and a
            /// boolean.
            /// </summary>
            public void __Gen_Delegate_Imp2008(object p0, SLGGame.RechargeGiftBagListWndTabType p1, bool p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameRechargeGiftBagListWndTabType(_L, p1);
                    LuaAPI.lua_pushboolean(_L, p2);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Two-object call returning GuiWndRechargeGiftGridItem.
            /// </summary>
            public SLGGame.GuiWndRechargeGiftGridItem __Gen_Delegate_Imp2009(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GuiWndRechargeGiftGridItem __gen_ret = (SLGGame.GuiWndRechargeGiftGridItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GuiWndRechargeGiftGridItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Two-object call returning GuiWndSubRechargeGiftGridItem, read before lua_settop
            /// drops the result.
            /// </summary>
            public SLGGame.GuiWndSubRechargeGiftGridItem __Gen_Delegate_Imp2010(object p0, object p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushAny(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    SLGGame.GuiWndSubRechargeGiftGridItem __gen_ret = (SLGGame.GuiWndSubRechargeGiftGridItem)translator_.GetObject(_L, errFunc + 1, typeof(SLGGame.GuiWndSubRechargeGiftGridItem));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Passes the object, an int, and a DateTime through the translator's Push overload for
            /// that type; no result is read.
            /// </summary>
            public void __Gen_Delegate_Imp2011(object p0, int p1, System.DateTime p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.xlua_pushinteger(_L, p1);
                    translator_.Push(_L, p2);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// Returns a DateTime produced by the Lua function from the object and an int.
            /// </summary>
            public System.DateTime __Gen_Delegate_Imp2012(object p0, int p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    LuaAPI.xlua_pushinteger(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // The DateTime is filled through the translator's Get overload with an out
                    // parameter, reading the result slot errFunc + 1 before the stack is reset.
                    System.DateTime __gen_ret;translator_.Get(_L, errFunc+ 1, out __gen_ret);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                    return __gen_ret;
                }
            }
            
            /// <summary>
            /// Passes the object and a RecycleType through its typed pusher, with a result count of
            /// 0.
            /// </summary>
            public void __Gen_Delegate_Imp2013(object p0, SLGGame.RecycleType p1)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    translator_.PushSLGGameRecycleType(_L, p1);
                    
                    int __gen_error = LuaAPI.lua_pcall(_L, 2, 0, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
            /// <summary>
            /// The Dictionary parameter is passed by ref. Its current value goes to Lua as the
            /// second argument, and it is then overwritten with the Lua function's first return
            /// value, so the caller's variable may refer to a different dictionary afterwards.
            /// </summary>
            public void __Gen_Delegate_Imp2014(object p0, ref System.Collections.Generic.Dictionary<int, SLGGame.ItemReward> p1, object p2)
            {
                lock (luaEnv.luaEnvLock)
                {
                    var _L = luaEnv.rawL;
                    int errFunc = LuaAPI.load_error_func(_L, errorFuncRef);
                    ObjectTranslator translator_ = luaEnv.translator;
                    LuaAPI.lua_getref(_L, luaReference);
                    translator_.PushAny(_L, p0);
                    // The dictionary goes through the generic Push overload, while the surrounding
                    // objects use PushAny.
                    translator_.Push(_L, p1);
                    translator_.PushAny(_L, p2);
                    
                    // One result is requested only to carry the new value for the ref parameter;
                    // the method itself returns nothing.
                    int __gen_error = LuaAPI.lua_pcall(_L, 3, 1, errFunc);
                    if (__gen_error != 0)
                        luaEnv.ThrowExceptionFromError(errFunc - 1);
                    // The assignment happens after a zero status and before lua_settop. If the Lua
                    // function returns nothing, the padded nil at errFunc + 1 is what gets
                    // converted into p1.
                    p1 = (System.Collections.Generic.Dictionary<int, SLGGame.ItemReward>)translator_.GetObject(_L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, SLGGame.ItemReward>));
                    LuaAPI.lua_settop(_L, errFunc - 1);
                }
            }
            
    }
}
