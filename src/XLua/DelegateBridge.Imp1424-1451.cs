/*
 * Lets C# code call a Lua function through typed methods, each of which invokes the function
 * stored under luaReference and turns its single return value into a C# object of the method's
 * declared return type. Every method follows the same sequence while holding luaEnv.luaEnvLock:
 * push the error handler stored under errorFuncRef, push the referenced function, push the
 * arguments in parameter order, run lua_pcall asking for exactly one result, and read that result
 * through the translator. The handler's stack index, errFunc, anchors every later step: errFunc -
 * 1 is the stack height on entry, and errFunc + 1 is where the result lands. Each method then sets
 * the stack back to errFunc - 1, so the shared Lua stack ends at the height it had on entry.
 */
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with p0 as its only argument and returns the one value
        /// it yields, converted to the declared return type.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon __Gen_Delegate_Imp1424(int p0)
        {
            // All methods here work on the same Lua state behind rawL, so every stack step runs
            // under luaEnvLock. A C# lock is released even when an exception leaves the block, and
            // it is reentrant, so a Lua function that calls back into this bridge on the same
            // thread does not deadlock here.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index. Example: with 3 slots in use on entry, errFunc is 4, so errFunc - 1
                // = 3 is the entry height that both the error path and the normal path restore.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function has to be pushed before its arguments, because lua_pcall takes the
                // callee from the slot just below the nargs values it is told to consume.
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // Asking for exactly one result makes lua_pcall pad with nil when the function
                // returns nothing and drop any extra values, which keeps the result at a fixed
                // index. The handler at errFunc runs on a Lua error before the stack unwinds.
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A non-zero status means the call failed. The error branch passes errFunc - 1,
                // the entry height, so the stack can be restored to that height while the failure
                // is turned into an exception.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_pcall replaced the function and its argument with the single result, which
                // now sits directly above the handler. Continuing the example: with errFunc at 4,
                // the function was at 5 and p0 at 6, and the result is at 5, which is errFunc + 1.
                GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_005_ChangeIcon));
                // Resetting to errFunc - 1 pops both the handler and the result slot. The result
                // was converted on the line above, so nothing is lost, and leaving out this step
                // would add two slots to the shared stack on every call.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same call path as the int method above, except that the single argument is a long.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity __Gen_Delegate_Imp1425(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // In this file every int parameter goes through xlua_pushinteger and every long
                // parameter goes through lua_pushint64, so the full 64-bit value reaches Lua.
                LuaAPI.lua_pushint64(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result goes into the slot the function occupied, not the argument's slot, so
                // errFunc + 1 is still the read position with one argument.
                GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCity));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and then a SLGGame.CityMapUnlockState value, and returns the single Lua
        /// result converted to the declared type.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea __Gen_Delegate_Imp1426(int p0, SLGGame.CityMapUnlockState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // The enum goes through the translator's type-specific push method rather than a
                // plain integer push, so Lua receives whatever representation the translator uses
                // for that type.
                translator.PushSLGGameCityMapUnlockState(L, p1);
                // nargs is 2 to match the two values pushed after the function. If the count and
                // the pushes disagreed, lua_pcall would treat the wrong stack slot as the callee.
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateArea));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the referenced Lua function with no arguments and returns its single result
        /// converted to the declared type.
        /// </summary>
        public GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire __Gen_Delegate_Imp1427()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // With nargs 0 the function sits directly at errFunc + 1 and is replaced there by
                // its result, so the read index matches the methods that do pass arguments.
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire __gen_ret = (GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFire));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two ints, p0 then p1, and returns the converted Lua result.
        /// </summary>
        public GC2GS.p015_StudyOp.GC2GS_015_001_UpScience __Gen_Delegate_Imp1428(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Push order sets parameter order on the Lua side: p0 becomes the function's first
                // parameter and p1 its second.
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Example: an entry height of 0 gives errFunc 1, the function at 2, p0 at 3 and p1
                // at 4. After the call the result is at 2, and settop(0) empties the stack again.
                GC2GS.p015_StudyOp.GC2GS_015_001_UpScience __gen_ret = (GC2GS.p015_StudyOp.GC2GS_015_001_UpScience)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p015_StudyOp.GC2GS_015_001_UpScience));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes four ints in parameter order and returns the converted Lua result.
        /// </summary>
        public GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience __Gen_Delegate_Imp1429(int p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                // nargs 4 covers the four pushes above. The call consumes all four together with
                // the function and leaves one value in the function's slot.
                var __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience __gen_ret = (GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p015_StudyOp.GC2GS_015_002_SpeedUpScience));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-int call with the same stack layout as the first method in this file. Only the
        /// return type differs.
        /// </summary>
        public GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience __Gen_Delegate_Imp1430(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // lua_pcall returns 0 on success, and only that status skips the error branch and
                // reaches the conversion below.
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience __gen_ret = (GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p015_StudyOp.GC2GS_015_003_CancelUpScience));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call that returns the single Lua result converted to the declared type.
        /// </summary>
        public GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos __Gen_Delegate_Imp1431()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is given the declared type, and its result is cast to that type, so
                // the caller receives a typed object with no further checks in this method.
                GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos __gen_ret = (GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p015_StudyOp.GC2GS_015_004_ScienceInfos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-int call. The stack grows by four slots during setup (handler, function and two
        /// arguments), and lua_pcall reduces that to handler and result.
        /// </summary>
        public GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill __Gen_Delegate_Imp1432(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill __gen_ret = (GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-int call with the same shape as the four-int method above. While the call is set
        /// up, the arguments occupy errFunc + 2 through errFunc + 5.
        /// </summary>
        public GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill __Gen_Delegate_Imp1433(int p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                var __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill __gen_ret = (GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p017_AstrologyOp.GC2GS_017_002_SpeedUpAstrologySkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int call that returns the converted Lua result.
        /// </summary>
        public GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill __Gen_Delegate_Imp1434(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // The error branch hands off to ThrowExceptionFromError with the entry height. The
                // conversion that follows is written only for the success path.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill __gen_ret = (GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call. The lock is held from loading the handler until the stack reset, so
        /// no other thread can push onto the shared state between those steps.
        /// </summary>
        public GC2GS.p017_AstrologyOp.GC2GS_017_004_AstrologySkillInfos __Gen_Delegate_Imp1435()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p017_AstrologyOp.GC2GS_017_004_AstrologySkillInfos __gen_ret = (GC2GS.p017_AstrologyOp.GC2GS_017_004_AstrologySkillInfos)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p017_AstrologyOp.GC2GS_017_004_AstrologySkillInfos));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-int call. nargs 3 matches the pushes of p0 through p2, made in parameter order.
        /// </summary>
        public GC2GS.p019_CityDefence.GC2GS_019_001_SpeedRestoreCrystal __Gen_Delegate_Imp1436(int p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                var __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Example: an entry height of 2 gives errFunc 3, the function at 4 and the
                // arguments at 5 to 7. After the call the result is at 4, and settop(2) restores
                // the entry height.
                GC2GS.p019_CityDefence.GC2GS_019_001_SpeedRestoreCrystal __gen_ret = (GC2GS.p019_CityDefence.GC2GS_019_001_SpeedRestoreCrystal)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p019_CityDefence.GC2GS_019_001_SpeedRestoreCrystal));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four-int call with the same layout as the other four-int methods.
        /// </summary>
        public GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall __Gen_Delegate_Imp1437(int p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                var __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall __gen_ret = (GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p019_CityDefence.GC2GS_019_002_SpeedRestoreWall));
                // The reset comes after the conversion and not before it, because GetObject reads
                // the result from its stack slot, and popping first would discard it.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-long call. The value is pushed with lua_pushint64, as in the earlier long method.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline __Gen_Delegate_Imp1438(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_010_GetBattleOutline));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call. Its only input is the function stored under luaReference, and every
        /// call reuses that same reference.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList __Gen_Delegate_Imp1439()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_001_GetOpponentList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Single-long call that returns the converted Lua result. The stack layout matches the
        /// other one-argument methods.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam __Gen_Delegate_Imp1440(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_002_QueryDefineTeam));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one bool and returns the converted Lua result.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess __Gen_Delegate_Imp1441(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // lua_pushboolean gives Lua a boolean rather than a number, so the Lua side sees
                // p0 as true or false.
                LuaAPI.lua_pushboolean(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_003_SetSkipBattleProcess));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int followed by a long and returns the converted Lua result.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle __Gen_Delegate_Imp1442(int p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Each argument uses the push that matches its C# type: p0 uses the int push and
                // p1 the 64-bit push. nargs is 2 for the pair.
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                var __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_004_DoBattle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int call that returns the converted Lua result.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList __Gen_Delegate_Imp1443(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_005_GetBattleRecordList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call. The result is read from errFunc + 1 as in the other methods.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes __Gen_Delegate_Imp1444()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_006_ResetChallengeTimes));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call with the same handler, call and reset sequence.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward __Gen_Delegate_Imp1445()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_007_ReceiveReward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call. The return type is the only difference from the two methods above.
        /// </summary>
        public GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList __Gen_Delegate_Imp1446()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList __gen_ret = (GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p026_ArenaOp.GC2GS_026_008_GetRankList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call that returns the converted Lua result.
        /// </summary>
        public GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList __Gen_Delegate_Imp1447()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                // On this path the stack is handed back at the entry height passed in, so a failed
                // call does not leave the handler or the error value behind for the next caller.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList __gen_ret = (GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p030_GiftOp.GC2GS_030_001_GiftInfoList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int call that returns the converted Lua result.
        /// </summary>
        public GC2GS.p030_GiftOp.GC2GS_030_002_GainFreeItems __Gen_Delegate_Imp1448(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p030_GiftOp.GC2GS_030_002_GainFreeItems __gen_ret = (GC2GS.p030_GiftOp.GC2GS_030_002_GainFreeItems)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p030_GiftOp.GC2GS_030_002_GainFreeItems));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int call with the same layout as the method above.
        /// </summary>
        public GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard __Gen_Delegate_Imp1449(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard __gen_ret = (GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-int call. p0 is the only value pushed after the function, so nargs is 1.
        /// </summary>
        public GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems __Gen_Delegate_Imp1450(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                var __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems __gen_ret = (GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Zero-argument call. The handler, the single result and the reset to errFunc - 1 follow
        /// the same sequence as every other method here.
        /// </summary>
        public GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift __Gen_Delegate_Imp1451()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                var __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift __gen_ret = (GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p030_GiftOp.GC2GS_030_005_GainDailyLimitGift));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
