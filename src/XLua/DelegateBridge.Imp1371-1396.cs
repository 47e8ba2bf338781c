/*
 * Each method here lets C# code call a Lua function as a typed delegate. It takes the lock on the
 * shared Lua environment, pushes an error handler, then pushes the function held by luaReference,
 * then pushes its C# arguments converted by type. It then runs a protected call that asks for
 * exactly one result. A nonzero status is handed to luaEnv.ThrowExceptionFromError. Otherwise the
 * single returned value is converted to the declared GC2GS type, and the stack is cut back to its
 * height before the call. All methods share rawL, translator, errorFuncRef and luaReference from
 * the bridge, and differ only in argument list and result type.
 */
using System;
using XLua.LuaDLL;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with a long and an int, in that order, and returns its
        /// one result as GC2GS_003_002_UpgradeBldg.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg __Gen_Delegate_Imp1371(long p0, int p1)
        {
            // The lock guards the single Lua state rawL, which every method of this bridge writes
            // to. Because a lock statement releases on exit by any path, an exception thrown below
            // still frees it.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is read inside the lock, and every push and the pcall below act on this one
                // state.
                IntPtr L = luaEnv.rawL;
                // Pushes the error handler named by errorFuncRef and returns its stack index.
                // Everything this call pushes lies above it, so errFunc - 1 is the stack top from
                // before the call; the error path and the final settop both use that value.
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The Lua function must be pushed before its arguments, because lua_pcall expects
                // the function directly below the nargs values on top.
                Lua.lua_getref(L, luaReference);
                // A long goes through lua_pushint64 and an int through xlua_pushinteger, so the
                // 64-bit value is never narrowed to int on its way into Lua.
                Lua.lua_pushint64(L, p0);
                Lua.xlua_pushinteger(L, p1);
                // nargs is 2 to match the two values pushed, and nresults is 1, so on success the
                // function and both arguments are replaced by exactly one value. errFunc tells
                // pcall which slot holds the handler to run on failure.
                int error = Lua.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    // errFunc - 1 passes the pre-call top so the stack can be reset to it. The
                    // lines after this block run only when the call succeeded.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Worked example: with 3 values on the stack before the call, the handler lands at
                // 4 (errFunc = 4), the function at 5 and the arguments at 6 and 7. After pcall the
                // single result sits at 5, which is errFunc + 1.
                GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg result = (GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_002_UpgradeBldg));
                // Setting the top to errFunc - 1 (3 in that example) pops both the result and the
                // handler, leaving the stack as the caller had it. This must come after GetObject
                // has read the result.
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same call sequence with three arguments, a long, a SLGGame.DLMapPos and an int,
        /// returning GC2GS_003_003_MoveBldg.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_003_MoveBldg __Gen_Delegate_Imp1372(long p0, SLGGame.DLMapPos p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                // translator is read under the same lock as rawL. Here it both pushes the struct
                // argument and converts the result.
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                // The DLMapPos value is pushed by the translator's method for that type, since
                // only ints and longs go through the raw Lua push calls here.
                translator.PushSLGGameDLMapPos(L, p1);
                Lua.xlua_pushinteger(L, p2);
                // 3 matches the three pushed values. A different count would shift which slots Lua
                // treats as the function and which as its arguments.
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result slot is errFunc + 1 here as well. The number of arguments does not
                // move it, because pcall removes them together with the function.
                GC2GS.p003_BldgOp.GC2GS_003_003_MoveBldg result = (GC2GS.p003_BldgOp.GC2GS_003_003_MoveBldg)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_003_MoveBldg));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four arguments, a long then three ints, returning GC2GS_003_004_SpeedUpBldg. The Lua
        /// function receives them in parameter order.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg __Gen_Delegate_Imp1373(long p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.xlua_pushinteger(L, p2);
                Lua.xlua_pushinteger(L, p3);
                // With a pre-call top of 0, errFunc is 1, the function is at 2 and the arguments
                // at 3 to 6. The one result comes back at 2, and settop(0) clears it along with
                // the handler.
                int error = Lua.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg result = (GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_004_SpeedUpBldg));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Single long argument, returning GC2GS_003_005_CancelBldgUp.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp __Gen_Delegate_Imp1374(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                // One argument and one result: the stack holds two values above the handler going
                // into the call and one coming out.
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp result = (GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_005_CancelBldgUp));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes three ints and then a long, pushed in parameter order, so the long is the fourth
        /// value the Lua function receives. Returns GC2GS_003_006_Recruit.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_006_Recruit __Gen_Delegate_Imp1375(int p0, int p1, int p2, long p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.xlua_pushinteger(L, p2);
                // The long is pushed last with lua_pushint64, the only push in this method that is
                // not xlua_pushinteger.
                Lua.lua_pushint64(L, p3);
                int error = Lua.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_006_Recruit result = (GC2GS.p003_BldgOp.GC2GS_003_006_Recruit)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_006_Recruit));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same shape as Imp1374, with one long in and GC2GS_003_007_CancelRecruit out.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit __Gen_Delegate_Imp1376(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                // On failure, standard Lua pcall leaves the error value at errFunc + 1 instead of
                // a result. That is why conversion waits until this status check has passed.
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit result = (GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// An int, a long and two ints, returning GC2GS_003_008_SpeedRecruit. Each push call
        /// matches its parameter's type, so reordering the parameters means reordering the pushes
        /// too.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_008_SpeedRecruit __Gen_Delegate_Imp1377(int p0, long p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.lua_pushint64(L, p1);
                Lua.xlua_pushinteger(L, p2);
                Lua.xlua_pushinteger(L, p3);
                int error = Lua.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_008_SpeedRecruit result = (GC2GS.p003_BldgOp.GC2GS_003_008_SpeedRecruit)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_008_SpeedRecruit));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Takes an int and an object, returning GC2GS_003_016_Cure.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_016_Cure __Gen_Delegate_Imp1378(int p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                // An object parameter has no fixed Lua form, so this value goes through the
                // translator's general PushAny instead of a typed push.
                translator.PushAny(L, p1);
                int error = Lua.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_016_Cure result = (GC2GS.p003_BldgOp.GC2GS_003_016_Cure)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_016_Cure));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments: only the function is pushed and pcall is told 0 args, while still asking
        /// for one result, GC2GS_003_017_CancelCure.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure __Gen_Delegate_Imp1379()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                // With nresults fixed at 1, exactly one value sits above the handler after
                // success. Standard Lua pads with nil if the function returns nothing and drops
                // any extra results.
                int error = Lua.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure result = (GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Three ints, returning GC2GS_003_018_SpeedCure.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_018_SpeedCure __Gen_Delegate_Imp1380(int p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.xlua_pushinteger(L, p2);
                // Pre-call top 2 gives errFunc 3, the function at 4 and the ints at 5 to 7. The
                // result returns at 4, and settop(2) removes it and the handler.
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_018_SpeedCure result = (GC2GS.p003_BldgOp.GC2GS_003_018_SpeedCure)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_018_SpeedCure));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One long, returning GC2GS_003_019_RemoveBldg. The body is the same as Imp1374 apart from
        /// the result type.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_019_RemoveBldg __Gen_Delegate_Imp1381(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_019_RemoveBldg result = (GC2GS.p003_BldgOp.GC2GS_003_019_RemoveBldg)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_019_RemoveBldg));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A long and an int, returning GC2GS_003_011_GainRs, with the same push pattern as
        /// Imp1371.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_011_GainRs __Gen_Delegate_Imp1382(long p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                Lua.xlua_pushinteger(L, p1);
                int error = Lua.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_011_GainRs result = (GC2GS.p003_BldgOp.GC2GS_003_011_GainRs)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_011_GainRs));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Two ints, returning GC2GS_003_012_UpApparatus.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus __Gen_Delegate_Imp1383(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                // Both values use xlua_pushinteger, so 2 here counts the two int pushes.
                int error = Lua.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus result = (GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Four ints, returning GC2GS_003_013_SpeedApparatus.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus __Gen_Delegate_Imp1384(int p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.xlua_pushinteger(L, p2);
                Lua.xlua_pushinteger(L, p3);
                // All four arguments are ints, so each uses xlua_pushinteger and the count given
                // to pcall is 4.
                int error = Lua.lua_pcall(L, 4, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus result = (GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_013_SpeedApparatus));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One int, returning GC2GS_003_014_CancelUpApparatus.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus __Gen_Delegate_Imp1385(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus result = (GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, returning GC2GS_003_015_ApparatusInfos, by the same zero-argument path as
        /// Imp1379.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_015_ApparatusInfos __Gen_Delegate_Imp1386()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                int error = Lua.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p003_BldgOp.GC2GS_003_015_ApparatusInfos result = (GC2GS.p003_BldgOp.GC2GS_003_015_ApparatusInfos)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_015_ApparatusInfos));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One long in, GC2GS_005_019_MarchDetection out.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_019_MarchDetection __Gen_Delegate_Imp1387(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_019_MarchDetection result = (GC2GS.p005_WorldCityOp.GC2GS_005_019_MarchDetection)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_019_MarchDetection));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A long, a UnityEngine.Vector2 and an int, returning GC2GS_005_018_MarchGarrison.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison __Gen_Delegate_Imp1388(long p0, UnityEngine.Vector2 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                // The Vector2 is pushed by the translator's method for that Unity type, in second
                // place between the long and the int.
                translator.PushUnityEngineVector2(L, p1);
                Lua.xlua_pushinteger(L, p2);
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison result = (GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_018_MarchGarrison));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same arguments and body as Imp1388, differing only in returning
        /// GC2GS_005_017_MarchHitCastle.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle __Gen_Delegate_Imp1389(long p0, UnityEngine.Vector2 p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.lua_pushint64(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                Lua.xlua_pushinteger(L, p2);
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle result = (GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_017_MarchHitCastle));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A DLMapPos and an int, returning GC2GS_005_001_LoadWorldCity. Here the struct is the
        /// first argument Lua receives.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity __Gen_Delegate_Imp1390(SLGGame.DLMapPos p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                Lua.xlua_pushinteger(L, p1);
                int error = Lua.lua_pcall(L, 2, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity result = (GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_001_LoadWorldCity));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Only a DLMapPos, returning GC2GS_005_002_MoveMyCity.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity __Gen_Delegate_Imp1391(SLGGame.DLMapPos p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity result = (GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_002_MoveMyCity));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// A DLMapPos, an int and a long, returning GC2GS_005_003_MarchCollection.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection __Gen_Delegate_Imp1392(SLGGame.DLMapPos p0, int p1, long p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.lua_pushint64(L, p2);
                // Pre-call top 5 gives errFunc 6, the function at 7 and the arguments at 8 to 10.
                // The result comes back at 7, and settop(5) restores the caller's stack.
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection result = (GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_003_MarchCollection));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One int, returning GC2GS_005_008_MarchCancle.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle __Gen_Delegate_Imp1393(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle result = (GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_008_MarchCancle));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// One int, returning GC2GS_005_009_MarchAccelerate. The body matches Imp1393 apart from
        /// the result type.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate __Gen_Delegate_Imp1394(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                Lua.xlua_pushinteger(L, p0);
                int error = Lua.lua_pcall(L, 1, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate result = (GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_009_MarchAccelerate));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// Same argument list as Imp1392 (a DLMapPos, an int and a long), returning
        /// GC2GS_005_011_MarchMonster.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster __Gen_Delegate_Imp1395(SLGGame.DLMapPos p0, int p1, long p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                translator.PushSLGGameDLMapPos(L, p0);
                Lua.xlua_pushinteger(L, p1);
                Lua.lua_pushint64(L, p2);
                int error = Lua.lua_pcall(L, 3, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster result = (GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_011_MarchMonster));
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }

        /// <summary>
        /// No arguments, returning GC2GS_005_010_MarchMoveCityRandomRes.
        /// </summary>
        public GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes __Gen_Delegate_Imp1396()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                Lua.lua_getref(L, luaReference);
                int error = Lua.lua_pcall(L, 0, 1, errFunc);
                if (error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes result = (GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p005_WorldCityOp.GC2GS_005_010_MarchMoveCityRandomRes));
                // As in every method here, this settop runs only on the success path. The error
                // path leaves by the exception before reaching it.
                Lua.lua_settop(L, errFunc - 1);
                return result;
            }
        }
    }
}
