/*
 * Wraps a Lua function as typed C# calls: each method calls the Lua function held in luaReference
 * with its C# arguments and returns that function's single result, converted to a message type
 * from the GC2GS namespaces. All methods share luaEnv's raw state, its translator, the
 * error-handler reference and luaEnv.luaEnvLock, and they take the same path. They lock, push the
 * error handler, push the function and then the arguments, run lua_pcall asking for one result,
 * convert that result, and cut the stack back to its height on entry. Methods differ only in
 * parameter list, push calls and return type.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with three ints and returns its one result as
        /// GC2GS_005_024_CityGridAttack; a nonzero lua_pcall status goes to
        /// luaEnv.ThrowExceptionFromError before any conversion.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack __Gen_Delegate_Imp1397(int p0, int p1, int p2)
        {
            // The lock keeps any other thread from using rawL while this call is still arranging
            // stack slots; C# locks are reentrant, so a Lua callback on the same thread that
            // enters another bridge method does not deadlock.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index of the error handler just pushed, and every later
                // index is computed from it; for example, with 3 slots already in use, errFunc is
                // 4.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The Lua function lands at errFunc + 1, directly above the handler, which is
                // where lua_pcall expects it, below its arguments.
                LuaAPI.lua_getref(L, luaReference);
                // Arguments are pushed in declaration order, so p0 becomes the first Lua
                // parameter; in the example they occupy slots 6, 7 and 8.
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // The argument count 3 must match the pushes above, or lua_pcall would take the
                // wrong slot as the function; on success the function and its arguments are
                // replaced by exactly one result at errFunc + 1 (slot 5 in the example), and the
                // handler at errFunc is used only on failure.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                // errFunc - 1 is the stack height before this method pushed anything (3 in the
                // example); the lines after this one assume the call succeeded.
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before the stack is cut back, because lua_settop below
                // discards the slot holding it; the C# cast throws if the converted object is of a
                // different type.
                GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_024_CityGridAttack));
                // Dropping to errFunc - 1 removes both the result and the handler; without it
                // every call would leave two extra slots on the shared Lua stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same three-int pattern as the method above, returning GC2GS_005_025_CityGridGarrison.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison __Gen_Delegate_Imp1398(int p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three pushed ints match the count 3; with 3 slots in use on entry the result
                // lands at slot 5 and the stack returns to 3.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_025_CityGridGarrison));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two ints and returns GC2GS_005_026_GetCityGridInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo __Gen_Delegate_Imp1399(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments, so lua_pcall takes the function at errFunc + 1 with its arguments
                // at errFunc + 2 and errFunc + 3.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_026_GetCityGridInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a long rather than an int, returning GC2GS_005_036_GetResouceInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_036_GetResouceInfo __Gen_Delegate_Imp1400(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // A long goes through lua_pushint64 so the full 64-bit value reaches Lua; the int
                // methods use xlua_pushinteger instead.
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_036_GetResouceInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_036_GetResouceInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_036_GetResouceInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_005_037_GetCityInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_037_GetCityInfo __Gen_Delegate_Imp1401(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                // One argument and one result: on entry height h the handler sits at h + 1, the
                // function at h + 2, the argument at h + 3, and after the call the result is at h
                // + 2.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_037_GetCityInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_037_GetCityInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_037_GetCityInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the Lua function is called with only what it already captures;
        /// returns GC2GS_005_038_GetMarchedFutureList.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList __Gen_Delegate_Imp1402()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // With 0 arguments the function is the topmost slot when lua_pcall runs, and its
                // result replaces it at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_038_GetMarchedFutureList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_005_039_GetCityInfoList.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList __Gen_Delegate_Imp1403()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // Argument count 0 matches the absence of pushes after lua_getref.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_039_GetCityInfoList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_005_040_GetCityFirstDamageRank.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank __Gen_Delegate_Imp1404(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                // The result index errFunc + 1 does not depend on the argument count, because
                // lua_pcall puts the result where the function was.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_040_GetCityFirstDamageRank));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_005_041_GetCityCommonInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo __Gen_Delegate_Imp1405()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_041_GetCityCommonInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints, returning GC2GS_005_042_WorldCityAwardInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo __Gen_Delegate_Imp1406(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Both ints sit above the function, so the count 2 makes lua_pcall take errFunc +
                // 1 as the callee.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_042_WorldCityAwardInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three ints followed by an arbitrary object; returns GC2GS_005_043_WorldCityGiveAward.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward __Gen_Delegate_Imp1407(int p0, int p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // p3 is typed object, so it goes through the translator's general push rather than
                // a type-specific one; it becomes the fourth Lua parameter.
                translator.PushAny(L, p3);
                
                // Four pushes, count 4; with entry height 3 the arguments fill slots 6 through 9
                // and the result ends at slot 5.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_043_WorldCityGiveAward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_005_044_GetCityVisitInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo __Gen_Delegate_Imp1408(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_044_GetCityVisitInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_005_045_GetCityVisitList.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList __Gen_Delegate_Imp1409(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                // On a nonzero status the conversion and settop below are skipped and control
                // passes to ThrowExceptionFromError with the entry height.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_045_GetCityVisitList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints, returning GC2GS_005_046_MarchCityVisit.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit __Gen_Delegate_Imp1410(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_046_MarchCityVisit));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints and a Vector2; returns GC2GS_005_047_SimulationHitMonster.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_047_SimulationHitMonster __Gen_Delegate_Imp1411(int p0, int p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // The Vector2 uses the translator's dedicated push for that struct type and is the
                // third Lua parameter.
                translator.PushUnityEngineVector2(L, p2);
                
                // The count 3 covers the two ints and the vector; the vector takes a single slot
                // in this count.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_047_SimulationHitMonster __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_047_SimulationHitMonster)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_047_SimulationHitMonster));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same int, int, Vector2 shape as the method above, returning
        /// GC2GS_005_048_SimulationCollection.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_048_SimulationCollection __Gen_Delegate_Imp1412(int p0, int p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // Third argument, pushed after both ints so the Lua side receives them in
                // declaration order.
                translator.PushUnityEngineVector2(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_048_SimulationCollection __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_048_SimulationCollection)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_048_SimulationCollection));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_005_049_TaskCheckMonster.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster __Gen_Delegate_Imp1413(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_049_TaskCheckMonster));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a long, returning GC2GS_005_055_GetWorldGoldMineInfo.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_055_GetWorldGoldMineInfo __Gen_Delegate_Imp1414(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // 64-bit push, as in the other long-taking methods, so large values are not
                // narrowed on the way into Lua.
                LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_055_GetWorldGoldMineInfo __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_055_GetWorldGoldMineInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_055_GetWorldGoldMineInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_005_056_GetWorldCityRecord.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_056_GetWorldCityRecord __Gen_Delegate_Imp1415()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p005_WorldCityOp.GC2GS_005_056_GetWorldCityRecord __gen_ret = (GC2GS.p005_WorldCityOp.GC2GS_005_056_GetWorldCityRecord)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_056_GetWorldCityRecord));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_012_001_GetGarrisonList from the
        /// GC2GS.p012_GarrisonTeamOp namespace.
        /// </summary>
        public GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList __Gen_Delegate_Imp1416()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList __gen_ret = (GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p012_GarrisonTeamOp.GC2GS_012_001_GetGarrisonList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes a long then an int; returns GC2GS_012_003_TeamRepatriated.
        /// </summary>
        public GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated __Gen_Delegate_Imp1417(long p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Each argument uses the push matching its own C# type: p0 as 64-bit here, p1
                // through xlua_pushinteger next, in that order.
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two pushes of different kinds still count as 2 arguments.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated __gen_ret = (GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p012_GarrisonTeamOp.GC2GS_012_003_TeamRepatriated));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_013_006_GarrisonWall from GC2GS.p013_MainCityOp.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall __Gen_Delegate_Imp1418(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_013_007_WithdrawGarrisonWall.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall __Gen_Delegate_Imp1419()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWall));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_013_001_RestoreProsperity.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity __Gen_Delegate_Imp1420()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_001_RestoreProsperity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free call returning GC2GS_013_002_PassiveEffectInfos.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_002_PassiveEffectInfos __Gen_Delegate_Imp1421()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // Zero arguments and one result: with entry height h the result sits at h + 2 and
                // lua_settop(h) drops it together with the handler.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_002_PassiveEffectInfos __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_002_PassiveEffectInfos)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_002_PassiveEffectInfos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints; returns GC2GS_013_003_UpTalent.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent __Gen_Delegate_Imp1422(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_003_UpTalent));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; returns GC2GS_013_004_ResetTalent.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent __Gen_Delegate_Imp1423(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion happens while the lock is still held and before the stack is cut
                // back, as in every method here.
                GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_004_ResetTalent));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
