/*
 * Lets C# code call one Lua function through typed methods. Each method converts its C# arguments
 * onto the Lua stack, runs the function in protected mode and converts its single result to a
 * fixed C# return type. Every method runs the same steps under luaEnv.luaEnvLock: push the error
 * handler from errorFuncRef, push the function from luaReference, push the arguments in parameter
 * order, call lua_pcall, then read the result and reset the stack. The handler's index, errFunc,
 * anchors every offset: the function and later the result sit at errFunc + 1, and errFunc - 1 is
 * the depth restored on success or failure. The methods share only the Lua state, the translator
 * and these references, and none calls another.
 */
using XLua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with an EnumAltarType and a DrawTimesType and returns its first
        /// result as GC2GS_028_015_ActivityAltarHero. With an empty stack (top 0), errFunc is 1,
        /// the function lands at 2, p0 at 3 and p1 at 4. After the call the result replaces them at
        /// 2, and lua_settop(L, 0) removes the handler and the result.
        /// </summary>
        public GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero __Gen_Delegate_Imp1343(SLGGame.RefData.EnumAltarType p0, SLGGame.DrawTimesType p1)
        {
            // The lock serializes use of the one Lua state, since two threads pushing at once
            // would interleave on the same stack. C# releases the lock even when
            // ThrowExceptionFromError throws.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // Pushes the error handler first so it sits below the function and arguments.
                // lua_pcall refers to it by this index, and every later offset is computed from
                // it.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // Pushes the wrapped Lua function at errFunc + 1. It must come before its
                // arguments because lua_pcall expects the function directly beneath them.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Enum arguments go through translator methods specific to each type. The push
                // order fixes the Lua parameter order, so p0 is the first argument the function
                // sees.
                translator.PushSLGGameRefDataEnumAltarType(L, p0);
                translator.PushSLGGameDrawTimesType(L, p1);
                
                // Two arguments, one result. Lua adjusts the returns to exactly one, so a function
                // that returns nothing leaves nil at errFunc + 1, and any extra returns are
                // dropped. A nonzero code means the function raised an error and the handler ran.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the one result left where the function was pushed and casts it directly to
                // the declared return type.
                GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero __gen_ret = (GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero));
                // Drops both the handler and the result, returning the stack to its height on
                // entry. lua_pcall never pops the handler itself, so without this each call would
                // leave two slots behind.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
                
        /// <summary>
        /// Forwards one int and returns the first result as
        /// GC2GS_028_019_ActicityFestivalExchangeItem. The steps match the method above, with one
        /// argument instead of two.
        /// </summary>
        public GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem __Gen_Delegate_Imp1344(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // xlua_pushinteger hands the int to Lua as an integer, placing it at errFunc + 2,
                // right above the function.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                // The count 1 must equal the number of values pushed after the function, because
                // lua_pcall locates the function at top minus nargs minus one. A mismatch would
                // make it call the wrong slot.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result sits at errFunc + 1 because lua_pcall removes the function and its
                // argument and puts the single result where the function was.
                GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem __gen_ret = (GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p028_ActivityOp.GC2GS_028_019_ActicityFestivalExchangeItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua function's first result as GC2GS_028_021_ActicityFestivalShopBuy for one
        /// int argument. The stack steps are those of the method above, with errFunc fixing every
        /// offset.
        /// </summary>
        public GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy __Gen_Delegate_Imp1345(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy __gen_ret = (GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p028_ActivityOp.GC2GS_028_021_ActicityFestivalShopBuy));
                // Restores the entry height after the result has been read. Reading first matters,
                // since settop discards the slot the result lives in.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Forwards one int and returns GC2GS_028_022_ActivityAltarFetch. With two values already
        /// on the stack (top 2), errFunc is 3, the function sits at 4 and p0 at 5. The result then
        /// lands at 4, and lua_settop(L, 2) leaves the caller's two values untouched.
        /// </summary>
        public GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch __Gen_Delegate_Imp1346(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                // On a Lua error the function and argument are already gone and the handler's
                // output is on top, so the method throws instead of reading errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch __gen_ret = (GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p028_ActivityOp.GC2GS_028_022_ActivityAltarFetch));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Forwards one int and returns GC2GS_028_024_ActicityGuildRank through the same sequence
        /// of lock, push, call, read and reset.
        /// </summary>
        public GC2GS.p028_ActivityOp.GC2GS_028_024_ActicityGuildRank __Gen_Delegate_Imp1347(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // Fetches the function from the registry on every call, so the bridge holds no Lua
                // stack slot between calls.
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_024_ActicityGuildRank __gen_ret = (GC2GS.p028_ActivityOp.GC2GS_028_024_ActicityGuildRank)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p028_ActivityOp.GC2GS_028_024_ActicityGuildRank));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments: only the handler and the function are pushed, and the call's result
        /// is returned as GC2GS_029_001_JPushSwitchLoad.
        /// </summary>
        public GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad __Gen_Delegate_Imp1348()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // nargs is 0 because nothing follows the function. The single result still
                // replaces the function at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad __gen_ret = (GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p029_JPushOp.GC2GS_029_001_JPushSwitchLoad));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and then a bool, and returns GC2GS_029_002_JPushSwitchSetting.
        /// </summary>
        public GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting __Gen_Delegate_Imp1349(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // lua_pushboolean gives Lua a real boolean. On the Lua side false is falsy while
                // the integer 0 would be truthy, so this push type matters to conditions in the
                // function.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                // Two values follow the function, so nargs is 2. With an empty stack they occupy
                // slots 3 and 4.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting __gen_ret = (GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p029_JPushOp.GC2GS_029_002_JPushSwitchSetting));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_031_001_SpyInfo, using the stack the same way as
        /// the other zero-argument methods here.
        /// </summary>
        public GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo __Gen_Delegate_Imp1350()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo __gen_ret = (GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p031_SpyOp.GC2GS_031_001_SpyInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one UnityEngine.Vector2 and returns GC2GS_031_002_DoSpy.
        /// </summary>
        public GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy __Gen_Delegate_Imp1351(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The Vector2 goes through a translator method specific to that struct, not
                // through the PushAny used for object parameters further down.
                translator.PushUnityEngineVector2(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy __gen_ret = (GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one long and returns GC2GS_031_004_SpeedUpSpy.
        /// </summary>
        public GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy __Gen_Delegate_Imp1352(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Longs use lua_pushint64 while int parameters use xlua_pushinteger, which keeps
                // the long on xLua's 64-bit integer path.
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy __gen_ret = (GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p031_SpyOp.GC2GS_031_004_SpeedUpSpy));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same Vector2 shape as __Gen_Delegate_Imp1351 but returns
        /// GC2GS_031_005_SelectSpyTarget. The two methods differ only in the result type.
        /// </summary>
        public GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget __Gen_Delegate_Imp1353(UnityEngine.Vector2 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushUnityEngineVector2(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget __gen_ret = (GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two ints, p0 then p1, and returns GC2GS_032_001_ChangeSetting.
        /// </summary>
        public GC2GS.p032_SettingOp.GC2GS_032_001_ChangeSetting __Gen_Delegate_Imp1354(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // Both values are integers, so swapping these two pushes would silently swap the
                // Lua function's parameters with no error raised.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p032_SettingOp.GC2GS_032_001_ChangeSetting __gen_ret = (GC2GS.p032_SettingOp.GC2GS_032_001_ChangeSetting)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p032_SettingOp.GC2GS_032_001_ChangeSetting));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_005_GetServerTime.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime __Gen_Delegate_Imp1355()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // Only a result of zero counts as success. Every other lua_pcall status, whether
                // from a runtime, memory or handler error, takes the throw path.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_002_GetMyUserInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo __Gen_Delegate_Imp1356()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one long through lua_pushint64 and returns GC2GS_001_006_GetOtherBaseInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo __Gen_Delegate_Imp1357(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_006_GetOtherBaseInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns GC2GS_001_008_GetOtherBaseByName.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_008_GetOtherBaseByName __Gen_Delegate_Imp1358(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny chooses how p0 reaches Lua from its runtime value, since the parameter's
                // static type gives no guidance.
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_008_GetOtherBaseByName __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_008_GetOtherBaseByName)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_008_GetOtherBaseByName));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_009_SetGuideInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_009_SetGuideInfo __Gen_Delegate_Imp1359()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_009_SetGuideInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_009_SetGuideInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_009_SetGuideInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one int and returns GC2GS_001_010_SetLanguageType.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_010_SetLanguageType __Gen_Delegate_Imp1360(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_010_SetLanguageType __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_010_SetLanguageType)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_010_SetLanguageType));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_011_GetGuideInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_011_GetGuideInfo __Gen_Delegate_Imp1361()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_011_GetGuideInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_011_GetGuideInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_011_GetGuideInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_013_GetServerInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo __Gen_Delegate_Imp1362()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_013_GetServerInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_018_AccountInfo. It is separate from
        /// __Gen_Delegate_Imp1366 because the two return types differ.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_018_AccountInfo __Gen_Delegate_Imp1363()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_018_AccountInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_018_AccountInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_018_AccountInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one long and returns GC2GS_001_019_NoticeServerGuide.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_019_NoticeServerGuide __Gen_Delegate_Imp1364(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_019_NoticeServerGuide __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_019_NoticeServerGuide)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_019_NoticeServerGuide));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and then an int, and returns GC2GS_001_020_SetGoogleToken.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_020_SetGoogleToken __Gen_Delegate_Imp1365(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Mixed pushes: PushAny for p0, then xlua_pushinteger for p1. Lua receives them in
                // that order as its first and second parameters.
                translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_020_SetGoogleToken __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_020_SetGoogleToken)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_020_SetGoogleToken));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A zero-argument call returning GC2GS_001_021_AccountInfo.
        /// </summary>
        public GC2GS.p001_BasicOp.GC2GS_001_021_AccountInfo __Gen_Delegate_Imp1366()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p001_BasicOp.GC2GS_001_021_AccountInfo __gen_ret = (GC2GS.p001_BasicOp.GC2GS_001_021_AccountInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p001_BasicOp.GC2GS_001_021_AccountInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns WCGGC2GS_001_001_ReqBasicInfo from a zero-argument call. The WCGGC2GS return
        /// types go through exactly the same bridge steps as the GC2GS ones.
        /// </summary>
        public WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo __Gen_Delegate_Imp1367()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo __gen_ret = (WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo)translator.GetObject(L, errFunc + 1, typeof(WCGGC2GS.p001_BasicOp.WCGGC2GS_001_001_ReqBasicInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two longs and returns WCGGC2GS_001_002_HeartPack. With top 0, the handler is at
        /// 1, the function at 2, p0 at 3 and p1 at 4.
        /// </summary>
        public WCGGC2GS.p001_BasicOp.WCGGC2GS_001_002_HeartPack __Gen_Delegate_Imp1368(long p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, p0);
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2GS.p001_BasicOp.WCGGC2GS_001_002_HeartPack __gen_ret = (WCGGC2GS.p001_BasicOp.WCGGC2GS_001_002_HeartPack)translator.GetObject(L, errFunc + 1, typeof(WCGGC2GS.p001_BasicOp.WCGGC2GS_001_002_HeartPack));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object through PushAny and returns WCGGC2GS_003_004_ReqRename.
        /// </summary>
        public WCGGC2GS.p003_NormalOp.WCGGC2GS_003_004_ReqRename __Gen_Delegate_Imp1369(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WCGGC2GS.p003_NormalOp.WCGGC2GS_003_004_ReqRename __gen_ret = (WCGGC2GS.p003_NormalOp.WCGGC2GS_003_004_ReqRename)translator.GetObject(L, errFunc + 1, typeof(WCGGC2GS.p003_NormalOp.WCGGC2GS_003_004_ReqRename));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int, a DLMapPos and an int, and returns GC2GS_003_001_AddNewBldg. With an
        /// empty stack, the handler is at 1, the function at 2, and p0, p1 and p2 at 3, 4 and 5.
        /// lua_pcall(L, 3, 1, 1) then leaves the result at 2.
        /// </summary>
        public GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg __Gen_Delegate_Imp1370(int p0, SLGGame.DLMapPos p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                // DLMapPos uses its own translator method between the two integer pushes. The
                // three pushes must stay in p0, p1, p2 order to match the Lua parameters.
                translator.PushSLGGameDLMapPos(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // nargs is 3, matching the three values pushed after the function. This is the
                // largest argument count among the methods here.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg __gen_ret = (GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg));
                // Returns the stack to its entry height for this call as well, whatever the number
                // of arguments, since errFunc was taken before any of them were pushed.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
