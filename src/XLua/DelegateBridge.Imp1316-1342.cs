using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        public GC2GS.p023_TimerOp.GC2GS_023_001_TimerCrystalSpeedUp __Gen_Delegate_Imp1316(SLGGame.TimerTypeEnum p0, long p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference); translator.PushSLGGameTimerTypeEnum(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p023_TimerOp.GC2GS_023_001_TimerCrystalSpeedUp __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p023_TimerOp.GC2GS_023_002_TimerFreeSpeedUp __Gen_Delegate_Imp1317(SLGGame.TimerTypeEnum p0, long p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference); translator.PushSLGGameTimerTypeEnum(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p023_TimerOp.GC2GS_023_002_TimerFreeSpeedUp __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p023_TimerOp.GC2GS_023_003_TimerItemSpeedUp __Gen_Delegate_Imp1318(SLGGame.TimerTypeEnum p0, long p1, int p2, int p3)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference); translator.PushSLGGameTimerTypeEnum(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p023_TimerOp.GC2GS_023_003_TimerItemSpeedUp __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p024_TaskOp.GC2GS_024_001_TaskList __Gen_Delegate_Imp1319()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p024_TaskOp.GC2GS_024_001_TaskList __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p024_TaskOp.GC2GS_024_002_GainTaskReward __Gen_Delegate_Imp1320(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p024_TaskOp.GC2GS_024_002_GainTaskReward __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p024_TaskOp.GC2GS_024_003_GainActivityBox __Gen_Delegate_Imp1321(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p024_TaskOp.GC2GS_024_003_GainActivityBox __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p024_TaskOp.GC2GS_024_004_GainChapterTaskReward __Gen_Delegate_Imp1322(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p024_TaskOp.GC2GS_024_004_GainChapterTaskReward __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfo __Gen_Delegate_Imp1323(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_001_TitleInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdate __Gen_Delegate_Imp1324(int p0, object p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_002_TitleAnnouncementUpdate __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel __Gen_Delegate_Imp1325(int p0, int p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_003_TitleGrantCancel __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer __Gen_Delegate_Imp1326(int p0, object p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_004_TitleSelectPlayer __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_005_TitleGrantPlayer __Gen_Delegate_Imp1327(int p0, int p1, long p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_005_TitleGrantPlayer __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuild __Gen_Delegate_Imp1328(int p0, int p1, long p2)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p025_TitleOp.GC2GS_025_006_TitleGrantGuild __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p027_AltarOp.GC2GS_027_001_AltarInfo __Gen_Delegate_Imp1329()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p027_AltarOp.GC2GS_027_001_AltarInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p027_AltarOp.GC2GS_027_002_AltarHero __Gen_Delegate_Imp1330(SLGGame.RefData.EnumAltarType p0, SLGGame.DrawTimesType p1)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference); translator.PushSLGGameRefDataEnumAltarType(L, p0);
                translator.PushSLGGameDrawTimesType(L, p1);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p027_AltarOp.GC2GS_027_002_AltarHero __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p027_AltarOp.GC2GS_027_003_AltarFetch __Gen_Delegate_Imp1331()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p027_AltarOp.GC2GS_027_003_AltarFetch __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_001_ActivitySummaryInfo __Gen_Delegate_Imp1332()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_001_ActivitySummaryInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_002_ActicityInfernalInfo __Gen_Delegate_Imp1333()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_002_ActicityInfernalInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_003_ActicitySingleInfo __Gen_Delegate_Imp1334()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_003_ActicitySingleInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_006_ActicityClick __Gen_Delegate_Imp1335(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_006_ActicityClick __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_007_ActicityHuntInfo __Gen_Delegate_Imp1336()
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_007_ActicityHuntInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_008_ActicityRank __Gen_Delegate_Imp1337(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_008_ActicityRank __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_012_ActicityOnlineTotalReward __Gen_Delegate_Imp1338(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_012_ActicityOnlineTotalReward __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_013_ActicityDayLoginReward __Gen_Delegate_Imp1339(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_013_ActicityDayLoginReward __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_009_ActicityCommomInfo __Gen_Delegate_Imp1340(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_009_ActicityCommomInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_010_ActicityTaskProgressInfo __Gen_Delegate_Imp1341(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_010_ActicityTaskProgressInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
        public GC2GS.p028_ActivityOp.GC2GS_028_014_ActicityPanelInfo __Gen_Delegate_Imp1342(int p0)
        {
#if THREAD_SAFE || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var __gen_ret = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_ret != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p028_ActivityOp.GC2GS_028_014_ActicityPanelInfo __gen_ret_val;
                translator.Get(L, errFunc + 1, out __gen_ret_val);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret_val;
#if THREAD_SAFE || HOTFIX_ENABLE
            }
#endif
        }
        
    }
}
