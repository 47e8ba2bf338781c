/*
 * Each method lets a C# delegate call one Lua function and return its single result as a typed C#
 * value. Inside a lock on the shared Lua environment, it pushes an error handler, then the
 * function held under luaReference, then the arguments. It runs the function in protected mode,
 * reads the one result and cuts the stack back to the height it had before. All methods share
 * luaEnv for the lock, raw state and translator, plus the two registry references luaReference and
 * errorFuncRef. They differ only in how many arguments they take, how each is pushed and how the
 * result is read. A non-zero call status is handed to luaEnv.ThrowExceptionFromError.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with three arguments, each pushed through PushAny, and
        /// turns its one result into a List of TutoriaEdge.
        /// </summary>
        public System.Collections.Generic.List<SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge>  __Gen_Delegate_Imp1484(object p0, object p1, object p2)
        {
            // The lock keeps other code that locks luaEnvLock off this Lua state until the stack
            // is restored. The stack indices computed below assume nothing else pushes or pops in
            // between.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index. For example, with 2 values already on the stack the handler lands
                // at 3, so errFunc is 3, the function goes to 4 and the arguments go to 5, 6 and
                // 7.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must sit directly above the handler and below the arguments,
                // because lua_pcall takes the value just beneath its nargs arguments as the
                // function to call.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Push order becomes the Lua parameter order, so p0 arrives as the first Lua
                // argument and p2 as the third.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // The 3 must equal the number of pushes above. The 1 asks for exactly one result:
                // extra return values are dropped and a missing one is filled with nil. In the
                // example, the function and arguments at 4 to 7 are replaced by the result at 4.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                // A non-zero status means the Lua call raised an error. The stack height from
                // before the handler was pushed, errFunc - 1, is passed along with it.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result sits at errFunc + 1, the slot the function occupied before the call.
                // The translator gets the target type, and the cast then fixes the static type,
                // throwing if the object returned is of another type.
                System.Collections.Generic.List<SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge>  __gen_ret = (System.Collections.Generic.List<SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge> ));
                // Setting the top to errFunc - 1 removes both the result and the handler, so the
                // stack is as the caller left it; in the example it goes back to 2. Without this,
                // each call would leave two extra slots behind.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument form returning one TutoriaEdge. Here p0 goes to errFunc + 2 and p1 to
        /// errFunc + 3, above the function at errFunc + 1.
        /// </summary>
        public SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge  __Gen_Delegate_Imp1485(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // The 2 has to stay in step with the pushes. If a third push were added without
                // raising it, lua_pcall would take p0 as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge  __gen_ret = (SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGOutCombatTutorialMgr.TutoriaEdge ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The first parameter is an enum value pushed through PushSLGGameSLGTutorialConditionType
        /// instead of PushAny, and the second is any object. The result is read back as
        /// _AWCGBasicTutorialCondition.
        /// </summary>
        public SLGGame._AWCGBasicTutorialCondition  __Gen_Delegate_Imp1486(SLGGame.SLGTutorialConditionType p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The enum value must be pushed first to arrive as the first Lua parameter.
                translator.PushSLGGameSLGTutorialConditionType(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame._AWCGBasicTutorialCondition  __gen_ret = (SLGGame._AWCGBasicTutorialCondition )translator.GetObject(L, errFunc + 1, typeof(SLGGame._AWCGBasicTutorialCondition ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument form. The handler is at errFunc, the function at errFunc + 1 and p0 at
        /// errFunc + 2, and the single result replaces the function and argument at errFunc + 1.
        /// </summary>
        public SLGGame.SLGTutorialConditionCastleLevel  __Gen_Delegate_Imp1487(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // nargs 1 matches the one push. Because nresults is 1, a Lua function that returns
                // nothing still leaves nil in the result slot.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGTutorialConditionCastleLevel  __gen_ret = (SLGGame.SLGTutorialConditionCastleLevel )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialConditionCastleLevel ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument sequence as above with SLGTutorialConditionEnterLevel as the result
        /// type; only the type given to GetObject and the cast change.
        /// </summary>
        public SLGGame.SLGTutorialConditionEnterLevel  __Gen_Delegate_Imp1488(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // For example, on an empty stack errFunc is 1, the function is at 2 and p0 is at
                // 3. The result comes back at 2 before the top is reset to 0.
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.SLGTutorialConditionEnterLevel  __gen_ret = (SLGGame.SLGTutorialConditionEnterLevel )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialConditionEnterLevel ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialConditionEnterTask from a one-argument call. The lock covers the
        /// conversion as well as the call, since GetObject also reads the shared stack.
        /// </summary>
        public SLGGame.SLGTutorialConditionEnterTask  __Gen_Delegate_Imp1489(object p0)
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
                SLGGame.SLGTutorialConditionEnterTask  __gen_ret = (SLGGame.SLGTutorialConditionEnterTask )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialConditionEnterTask ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialConditionGetAdventureChapter. The handler index comes from
        /// load_error_func on every call rather than being kept, because it depends on how deep the
        /// stack already is.
        /// </summary>
        public SLGGame.SLGTutorialConditionGetAdventureChapter  __Gen_Delegate_Imp1490(object p0)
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
                SLGGame.SLGTutorialConditionGetAdventureChapter  __gen_ret = (SLGGame.SLGTutorialConditionGetAdventureChapter )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialConditionGetAdventureChapter ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionCommon. The typeof passed to GetObject tells the translator
        /// the target type before the cast is applied.
        /// </summary>
        public SLGGame.WCGTutorialConditionCommon  __Gen_Delegate_Imp1491(object p0)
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
                SLGGame.WCGTutorialConditionCommon  __gen_ret = (SLGGame.WCGTutorialConditionCommon )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionCommon ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionDoneTutorialID. The error path receives errFunc - 1, the
        /// same height that the final lua_settop restores on success.
        /// </summary>
        public SLGGame.WCGTutorialConditionDoneTutorialID  __Gen_Delegate_Imp1492(object p0)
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
                SLGGame.WCGTutorialConditionDoneTutorialID  __gen_ret = (SLGGame.WCGTutorialConditionDoneTutorialID )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionDoneTutorialID ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionExistHeroNum. Reading from errFunc + 1 is correct only
        /// because exactly one result was requested.
        /// </summary>
        public SLGGame.WCGTutorialConditionExistHeroNum  __Gen_Delegate_Imp1493(object p0)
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
                SLGGame.WCGTutorialConditionExistHeroNum  __gen_ret = (SLGGame.WCGTutorialConditionExistHeroNum )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionExistHeroNum ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionFalse from a one-argument call. The handler stays below the
        /// function during lua_pcall so that Lua can run it on an error before the status comes
        /// back.
        /// </summary>
        public SLGGame.WCGTutorialConditionFalse  __Gen_Delegate_Imp1494(object p0)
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
                SLGGame.WCGTutorialConditionFalse  __gen_ret = (SLGGame.WCGTutorialConditionFalse )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionFalse ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionGetChapter. For example, with 5 values on the stack errFunc
        /// is 6 and p0 goes to 8; the result is read from 7 and the top is reset to 5.
        /// </summary>
        public SLGGame.WCGTutorialConditionGetChapter  __Gen_Delegate_Imp1495(object p0)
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
                SLGGame.WCGTutorialConditionGetChapter  __gen_ret = (SLGGame.WCGTutorialConditionGetChapter )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionGetChapter ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionPlayerLevel. L is a copy of luaEnv.rawL taken inside the
        /// lock, so every LuaDLL call below acts on that one state.
        /// </summary>
        public SLGGame.WCGTutorialConditionPlayerLevel  __Gen_Delegate_Imp1496(object p0)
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
                SLGGame.WCGTutorialConditionPlayerLevel  __gen_ret = (SLGGame.WCGTutorialConditionPlayerLevel )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionPlayerLevel ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionStageScene through the same one-argument sequence of
        /// handler, function, argument, protected call, read and reset.
        /// </summary>
        public SLGGame.WCGTutorialConditionStageScene  __Gen_Delegate_Imp1497(object p0)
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
                SLGGame.WCGTutorialConditionStageScene  __gen_ret = (SLGGame.WCGTutorialConditionStageScene )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionStageScene ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool and takes a third argument of type BRIDAVEXJudgeChar, pushed with its own
        /// PushBRIDAVEXJudgeChar call rather than PushAny.
        /// </summary>
        public bool  __Gen_Delegate_Imp1498(object p0, object p1, BRIDAVEXJudgeChar p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushBRIDAVEXJudgeChar(L, p2);
                
                // Three pushes in the order p0, p1, p2 match nargs 3.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth, where only nil and false give false, so a Lua
                // result of 0 comes back as true. Because nresults is 1, a function that returns
                // nothing yields nil and so false.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments with a WCGTutorialConditionGroupObj result; the next method returns
        /// the same type from a four-argument call.
        /// </summary>
        public SLGGame.WCGTutorialConditionGroupObj  __Gen_Delegate_Imp1499(object p0, object p1)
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
                SLGGame.WCGTutorialConditionGroupObj  __gen_ret = (SLGGame.WCGTutorialConditionGroupObj )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionGroupObj ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments mixing object and int. p1 and p2 go through xlua_pushinteger and so reach
        /// Lua as integers, while p0 and p3 go through PushAny.
        /// </summary>
        public SLGGame.WCGTutorialConditionGroupObj  __Gen_Delegate_Imp1500(object p0, int p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // For example, on an empty stack the function is at 2 and p0 to p3 are at 3 to 6;
                // the 4 passed to lua_pcall counts them, and the result replaces the function at
                // 2.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame.WCGTutorialConditionGroupObj  __gen_ret = (SLGGame.WCGTutorialConditionGroupObj )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionGroupObj ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns an int. Only p1 is pushed with xlua_pushinteger; the other three arguments go
        /// through PushAny.
        /// </summary>
        public int  __Gen_Delegate_Imp1501(object p0, int p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read as an integer before the top is reset, since resetting first
                // would discard the slot it sits in.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGTutorialConditionObj. The lock is released both on return and when an
        /// exception leaves the block, because a C# lock statement releases in a finally.
        /// </summary>
        public SLGGame.WCGTutorialConditionObj  __Gen_Delegate_Imp1502(object p0)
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
                SLGGame.WCGTutorialConditionObj  __gen_ret = (SLGGame.WCGTutorialConditionObj )translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGTutorialConditionObj ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The enum first argument is pushed through PushSLGGameSLGTutorialEffectType and the
        /// second argument is any object. The result is read as _AWCGTutorialEffectInfo.
        /// </summary>
        public SLGGame._AWCGTutorialEffectInfo  __Gen_Delegate_Imp1503(SLGGame.SLGTutorialEffectType p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The typed pusher is called with the enum value as declared, ahead of the object
                // argument, which keeps the Lua parameter order.
                translator.PushSLGGameSLGTutorialEffectType(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SLGGame._AWCGTutorialEffectInfo  __gen_ret = (SLGGame._AWCGTutorialEffectInfo )translator.GetObject(L, errFunc + 1, typeof(SLGGame._AWCGTutorialEffectInfo ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectBeginBattle through the one-argument sequence, with the result
        /// read at errFunc + 1 and the stack reset to errFunc - 1.
        /// </summary>
        public SLGGame.SLGTutorialEffectBeginBattle  __Gen_Delegate_Imp1504(object p0)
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
                SLGGame.SLGTutorialEffectBeginBattle  __gen_ret = (SLGGame.SLGTutorialEffectBeginBattle )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectBeginBattle ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectEndAdventure. Stack use peaks at three slots above the caller's
        /// height: handler, function and argument.
        /// </summary>
        public SLGGame.SLGTutorialEffectEndAdventure  __Gen_Delegate_Imp1505(object p0)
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
                SLGGame.SLGTutorialEffectEndAdventure  __gen_ret = (SLGGame.SLGTutorialEffectEndAdventure )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectEndAdventure ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectEnterAdventure. The status check comes before GetObject
        /// because, after an error, the slot at errFunc + 1 holds what the handler returned rather
        /// than a function result.
        /// </summary>
        public SLGGame.SLGTutorialEffectEnterAdventure  __Gen_Delegate_Imp1506(object p0)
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
                SLGGame.SLGTutorialEffectEnterAdventure  __gen_ret = (SLGGame.SLGTutorialEffectEnterAdventure )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectEnterAdventure ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectEnterAdventureLevel. luaReference and errorFuncRef are read on
        /// each call, and the method keeps no state of its own.
        /// </summary>
        public SLGGame.SLGTutorialEffectEnterAdventureLevel  __Gen_Delegate_Imp1507(object p0)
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
                SLGGame.SLGTutorialEffectEnterAdventureLevel  __gen_ret = (SLGGame.SLGTutorialEffectEnterAdventureLevel )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectEnterAdventureLevel ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectFirstEnterBattle. For example, with 1 value on the stack
        /// errFunc is 2, the function goes to 3 and p0 to 4; the result is read at 3 and the top
        /// goes back to 1.
        /// </summary>
        public SLGGame.SLGTutorialEffectFirstEnterBattle  __Gen_Delegate_Imp1508(object p0)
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
                SLGGame.SLGTutorialEffectFirstEnterBattle  __gen_ret = (SLGGame.SLGTutorialEffectFirstEnterBattle )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectFirstEnterBattle ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectFirstEnterGame. A nested call on the same thread can pass the
        /// lock again because C# locks are reentrant, and each nested call computes its own errFunc
        /// from the current stack height.
        /// </summary>
        public SLGGame.SLGTutorialEffectFirstEnterGame  __Gen_Delegate_Imp1509(object p0)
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
                SLGGame.SLGTutorialEffectFirstEnterGame  __gen_ret = (SLGGame.SLGTutorialEffectFirstEnterGame )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectFirstEnterGame ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectHideBattleFunc from a single argument pushed through PushAny.
        /// </summary>
        public SLGGame.SLGTutorialEffectHideBattleFunc  __Gen_Delegate_Imp1510(object p0)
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
                SLGGame.SLGTutorialEffectHideBattleFunc  __gen_ret = (SLGGame.SLGTutorialEffectHideBattleFunc )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectHideBattleFunc ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectKillBoss. The type given to GetObject and the cast target are
        /// the same, so changing one means changing both.
        /// </summary>
        public SLGGame.SLGTutorialEffectKillBoss  __Gen_Delegate_Imp1511(object p0)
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
                SLGGame.SLGTutorialEffectKillBoss  __gen_ret = (SLGGame.SLGTutorialEffectKillBoss )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectKillBoss ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectMeetBoss using the same one-argument stack layout as the
        /// methods above.
        /// </summary>
        public SLGGame.SLGTutorialEffectMeetBoss  __Gen_Delegate_Imp1512(object p0)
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
                SLGGame.SLGTutorialEffectMeetBoss  __gen_ret = (SLGGame.SLGTutorialEffectMeetBoss )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectMeetBoss ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectShowEffect. The nresults of 1 and the read at errFunc + 1
        /// belong together; a second result would sit at errFunc + 2 and would need the read and
        /// the count changed together.
        /// </summary>
        public SLGGame.SLGTutorialEffectShowEffect  __Gen_Delegate_Imp1513(object p0)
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
                SLGGame.SLGTutorialEffectShowEffect  __gen_ret = (SLGGame.SLGTutorialEffectShowEffect )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectShowEffect ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectTutorialDone. This method passes p0 to PushAny without checking
        /// or converting it first.
        /// </summary>
        public SLGGame.SLGTutorialEffectTutorialDone  __Gen_Delegate_Imp1514(object p0)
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
                SLGGame.SLGTutorialEffectTutorialDone  __gen_ret = (SLGGame.SLGTutorialEffectTutorialDone )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectTutorialDone ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns SLGTutorialEffectTutorialNext from a one-argument call.
        /// </summary>
        public SLGGame.SLGTutorialEffectTutorialNext  __Gen_Delegate_Imp1515(object p0)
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
                SLGGame.SLGTutorialEffectTutorialNext  __gen_ret = (SLGGame.SLGTutorialEffectTutorialNext )translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialEffectTutorialNext ));
                // The top is reset only after the Lua value has been turned into a C# object, so
                // dropping the Lua slot loses nothing the method returns.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
