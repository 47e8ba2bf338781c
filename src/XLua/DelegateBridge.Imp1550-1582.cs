/*
 * Each method forwards a typed C# delegate call to one Lua function, held as a registry reference
 * in luaReference, and returns its results as C# values. They all follow the same sequence: take
 * luaEnvLock, push the error handler from errorFuncRef, push the function, push the arguments in
 * parameter order, call lua_pcall with fixed argument and result counts, throw on a nonzero
 * status, read the results, and reset the stack. The raw Lua state, the translator and the lock
 * all belong to the shared luaEnv. Results are read by offset from the handler's index, so the
 * handler, the function and the arguments must be pushed in exactly this order.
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
        /// Calls the Lua function with an enum value and an object and returns its single result
        /// converted to the delegate's return type. The enum goes through a type-specific pusher on
        /// the translator, and the object goes through PushAny.
        /// </summary>
        public SLGGame._AWCGTutorialNoticeRectDealer __Gen_Delegate_Imp1550(SLGGame.SLGTutorialNoticeRectType p0, object p1)
        {
            // Every step below works on the one raw state shared through luaEnv, so the whole
            // sequence runs under luaEnvLock. A push from another thread between these lines would
            // shift the slots that are computed from errFunc.
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                // The code treats errFunc - 1 as the stack height before this call and errFunc + 1
                // as the slot of the function pushed next. For example, if errFunc is 4, the
                // function sits at 5, its result replaces it at 5, and lua_settop(L, 3) clears
                // everything afterwards.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function has to be pushed before its arguments, because lua_pcall expects
                // the callee directly below its nargs arguments.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushSLGGameSLGTutorialNoticeRectType(L, p0);
                translator.PushAny(L, p1);

                // With 2 arguments and 1 result, lua_pcall pops the function and both arguments
                // and leaves exactly one value. That value is nil-padded if Lua returned nothing
                // and truncated if it returned more. A nonzero status means the Lua code raised an
                // error, which the handler at errFunc intercepted.
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The only result sits at errFunc + 1, the slot the function occupied before the
                // call. GetObject is asked for the delegate's return type, and the cast applies
                // that type to the object it returns.
                SLGGame._AWCGTutorialNoticeRectDealer ret = (SLGGame._AWCGTutorialNoticeRectDealer)translator.GetObject(L, errFunc + 1, typeof(SLGGame._AWCGTutorialNoticeRectDealer));
                // Removes the handler and the result, restoring the stack to its height on entry.
                // Without this, every invocation would leave two extra values on the shared state.
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Expects two Lua results: the first becomes the bool return value and the second is
        /// written into the out Rect. For example, a Lua function returning true and a rect fills
        /// both.
        /// </summary>
        public bool __Gen_Delegate_Imp1551(object p0, out Rect p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                // Requesting 2 results makes Lua pad missing values with nil. A function that
                // returns only true still has a nil placed at errFunc + 2 for the Rect conversion
                // to read.
                int callResult = LuaAPI.lua_pcall(L, 1, 2, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Results are read by absolute index and are not popped, so reading the Rect
                // before the bool is harmless. The second result always lands at errFunc + 2
                // because the result count is fixed at 2.
                translator.Get<Rect>(L, errFunc + 2, out p1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A numeric
                // result such as 0 therefore yields true here.
                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                // Clears the handler and both results in one call; p1 already holds the Rect read
                // above.
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes one object to the Lua function and converts its single result through GetObject.
        /// Apart from the requested type, this matches the other single-object methods that follow.
        /// </summary>
        public SLGGame.SLGTutorialNoticeDetailPathRectDealer __Gen_Delegate_Imp1552(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                // One argument and one result, so on success the stack holds the handler at
                // errFunc and the result at errFunc + 1.
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialNoticeDetailPathRectDealer ret = (SLGGame.SLGTutorialNoticeDetailPathRectDealer)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialNoticeDetailPathRectDealer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same single-object, single-result shape as the method above; only the Type handed to
        /// GetObject and the cast differ.
        /// </summary>
        public SLGGame.SLGTutorialNoticeMainEDGERectDealer __Gen_Delegate_Imp1553(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // If the conversion yields an object that is not of the requested type, the
                // explicit cast throws while the lock is still held. In that case the lua_settop
                // below does not run.
                SLGGame.SLGTutorialNoticeMainEDGERectDealer ret = (SLGGame.SLGTutorialNoticeMainEDGERectDealer)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialNoticeMainEDGERectDealer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Forwards one object and returns the Lua result converted to the delegate's return type,
        /// using the same stack layout as its neighbours.
        /// </summary>
        public SLGGame.SLGTutorialNoticeSubItemRectDealer __Gen_Delegate_Imp1554(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialNoticeSubItemRectDealer ret = (SLGGame.SLGTutorialNoticeSubItemRectDealer)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialNoticeSubItemRectDealer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Mirrors the enum-plus-object method at the top, but uses the step-condition enum pusher
        /// and returns a step-condition info object. The Lua function receives the enum first and
        /// the object second.
        /// </summary>
        public SLGGame._AWCGTutorialStepConditionInfo __Gen_Delegate_Imp1555(SLGGame.SLGTutorialStepConditionType p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushSLGGameSLGTutorialStepConditionType(L, p0);
                translator.PushAny(L, p1);

                // Two arguments pushed after the function, one result requested. The argument
                // count must match the two pushes above, or lua_pcall would treat the wrong slot
                // as the function.
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame._AWCGTutorialStepConditionInfo ret = (SLGGame._AWCGTutorialStepConditionInfo)translator.GetObject(L, errFunc + 1, typeof(SLGGame._AWCGTutorialStepConditionInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Returns a generic List converted from the single Lua result. GetObject receives the
        /// closed List type, so the translator decides how the Lua value becomes that list.
        /// </summary>
        public List<SLGGame.SLGTutorialStepConditionSerializeInfo> __Gen_Delegate_Imp1556(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The cast must name the same closed generic type passed to typeof, since
                // GetObject returns object.
                List<SLGGame.SLGTutorialStepConditionSerializeInfo> ret = (List<SLGGame.SLGTutorialStepConditionSerializeInfo>)translator.GetObject(L, errFunc + 1, typeof(List<SLGGame.SLGTutorialStepConditionSerializeInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One object in, one converted object out; the result is taken from errFunc + 1 before the
        /// stack is reset.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionBattleResult __Gen_Delegate_Imp1557(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionBattleResult ret = (SLGGame.SLGTutorialStepConditionBattleResult)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionBattleResult));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same flow as the surrounding condition converters: push the wrapped function, push p0,
        /// call with a fixed single result, convert, then reset.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionCommon __Gen_Delegate_Imp1558(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionCommon ret = (SLGGame.SLGTutorialStepConditionCommon)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionCommon));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Converts the single Lua result into the requested condition type and leaves the stack at
        /// its entry height.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionExistArmySpeedUp __Gen_Delegate_Imp1559(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionExistArmySpeedUp ret = (SLGGame.SLGTutorialStepConditionExistArmySpeedUp)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionExistArmySpeedUp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Identical call shape to the previous method; only the target type of the conversion
        /// differs.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionExistBuildingSpeedUp __Gen_Delegate_Imp1560(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionExistBuildingSpeedUp ret = (SLGGame.SLGTutorialStepConditionExistBuildingSpeedUp)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionExistBuildingSpeedUp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Forwards p0 and returns the converted result. Any Lua error surfaces as an exception
        /// thrown from ThrowExceptionFromError instead of a return value.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionExistTeamHero __Gen_Delegate_Imp1561(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionExistTeamHero ret = (SLGGame.SLGTutorialStepConditionExistTeamHero)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionExistTeamHero));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One argument, one result, converted through GetObject to the requested condition type.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionGetAdventureChapter __Gen_Delegate_Imp1562(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionGetAdventureChapter ret = (SLGGame.SLGTutorialStepConditionGetAdventureChapter)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionGetAdventureChapter));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same single-object bridge; the result slot is still errFunc + 1 because exactly one
        /// argument and one result are involved.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionGetTaskReward __Gen_Delegate_Imp1563(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionGetTaskReward ret = (SLGGame.SLGTutorialStepConditionGetTaskReward)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionGetTaskReward));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Single-object call whose result is converted to the requested condition type.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionGetTeamHeroNum __Gen_Delegate_Imp1564(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionGetTeamHeroNum ret = (SLGGame.SLGTutorialStepConditionGetTeamHeroNum)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionGetTeamHeroNum));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Forwards one object and returns the result converted to the requested scene condition
        /// type.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionInStageScene __Gen_Delegate_Imp1565(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionInStageScene ret = (SLGGame.SLGTutorialStepConditionInStageScene)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionInStageScene));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same structure as the method above, converting to a different condition type.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionOutStageScene __Gen_Delegate_Imp1566(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionOutStageScene ret = (SLGGame.SLGTutorialStepConditionOutStageScene)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionOutStageScene));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// The last of the single-object converters in this run; the flow and stack offsets match
        /// the ones before it.
        /// </summary>
        public SLGGame.SLGTutorialStepConditionShowWindow __Gen_Delegate_Imp1567(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                SLGGame.SLGTutorialStepConditionShowWindow ret = (SLGGame.SLGTutorialStepConditionShowWindow)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGTutorialStepConditionShowWindow));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and an enum and reads an int result with xlua_tointeger from errFunc +
        /// 1. The argument order matches the parameter order, so the Lua function receives p0
        /// first.
        /// </summary>
        public int __Gen_Delegate_Imp1568(object p0, SLGGame.RefData.EnumFunctionType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The value is read straight from the result slot without a type check here, and
                // is returned after the stack reset below.
                int ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Sends three arguments: an object, an enum and a bool pushed with lua_pushboolean. It
        /// returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1569(object p0, SLGGame.RefData.EnumFunctionType p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);
                LuaAPI.lua_pushboolean(L, p2);

                // The argument count is 3 because three values were pushed after the function.
                // Adding a parameter means changing both the pushes and this count.
                int callResult = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Under Lua truthiness only nil or false gives false here, so a Lua function that
                // returns nothing yields false.
                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same two arguments as the int-returning variant above, but the single result is read as
        /// a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1570(object p0, SLGGame.RefData.EnumFunctionType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Calls the Lua function for its effects only: two arguments, zero results requested,
        /// nothing returned.
        /// </summary>
        public void __Gen_Delegate_Imp1571(object p0, SLGGame.RefData.EnumFunctionType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);

                // With nresults set to 0, lua_pcall discards anything the function returns. After
                // success only the handler remains above the entry height.
                int callResult = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Still required even with no results, because the error handler pushed by
                // load_error_func must be removed.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three arguments with no result: an object, an enum and a second object, in parameter
        /// order.
        /// </summary>
        public void __Gen_Delegate_Imp1572(object p0, SLGGame.RefData.EnumFunctionType p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);
                translator.PushAny(L, p2);

                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Seven arguments and no result. Each Vector3 goes through its dedicated translator pusher
        /// and the trailing bool through lua_pushboolean.
        /// </summary>
        public void __Gen_Delegate_Imp1573(object p0, SLGGame.RefData.EnumFunctionType p1, object p2, Vector3 p3, Vector3 p4, object p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                translator.PushAny(L, p5);
                LuaAPI.lua_pushboolean(L, p6);

                // The count 7 must equal the seven pushes above. A mismatch would make lua_pcall
                // pick an argument slot as the callee.
                int callResult = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same as the seven-argument method above without the trailing bool, so the function is
        /// called with six arguments.
        /// </summary>
        public void __Gen_Delegate_Imp1574(object p0, SLGGame.RefData.EnumFunctionType p1, object p2, Vector3 p3, Vector3 p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushSLGGameRefDataEnumFunctionType(L, p1);
                translator.PushAny(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                translator.PushAny(L, p5);

                // Six arguments pushed, no results requested.
                int callResult = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Pushes a TimerKey, a timer enum and a long, then calls without results. The long uses
        /// lua_pushint64, so its full 64-bit value is handed to Lua.
        /// </summary>
        public void __Gen_Delegate_Imp1575(SLGGame.TimerKey p0, SLGGame.TimerTypeEnum p1, long p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // TimerKey is passed through the general Push overload after being cast to object,
                // rather than a dedicated pusher.
                translator.Push(L, (object)p0);
                translator.PushSLGGameTimerTypeEnum(L, p1);
                LuaAPI.lua_pushint64(L, p2);

                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes an object and two TimerKeys and returns the Lua result as a bool, where false
        /// comes back only for nil or false.
        /// </summary>
        public bool __Gen_Delegate_Imp1576(object p0, SLGGame.TimerKey p1, SLGGame.TimerKey p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);
                translator.Push(L, (object)p2);

                // Three arguments in, one result out, read from errFunc + 1 below.
                int callResult = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and a TimerKey and returns the first Lua result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp1577(object p0, SLGGame.TimerKey p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, (object)p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                int ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and an int pushed through xlua_pushinteger, and converts the single
        /// result with GetObject to the declared return type.
        /// </summary>
        public SLGGame.GroundMapObjectRef __Gen_Delegate_Imp1578(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The result slot is errFunc + 1 regardless of how many arguments were sent, since
                // lua_pcall removes all of them.
                SLGGame.GroundMapObjectRef ret = (SLGGame.GroundMapObjectRef)translator.GetObject(L, errFunc + 1, typeof(SLGGame.GroundMapObjectRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and a Color through the translator's Color pusher and returns the
        /// result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp1579(object p0, Color p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineColor(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                int ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same arguments as the previous method, but the int result is narrowed to short.
        /// </summary>
        public short __Gen_Delegate_Imp1580(object p0, Color p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineColor(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // The cast to short keeps the low 16 bits in an unchecked context. For example, a
                // Lua result of 40000 becomes 40000 - 65536 = -25536.
                short ret = (short)LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Four arguments (an object, a Vector2, an int and another object) and one int result.
        /// </summary>
        public int __Gen_Delegate_Imp1581(object p0, Vector2 p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.PushAny(L, p3);

                // The argument count 4 matches the four pushes after the function, so the result
                // again lands at errFunc + 1.
                int callResult = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                int ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and a MapObjectElement through its dedicated pusher and returns the Lua
        /// result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp1582(object p0, MapObjectElement p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushMapObjectElement(L, p1);

                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);

                // Truthiness applies here as well: any result other than nil or false returns
                // true.
                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }
    }
}
