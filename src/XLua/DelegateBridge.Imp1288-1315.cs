/*
 * Each method here lets a C# delegate call a Lua function held by this bridge and turns that
 * function's single return value into a typed C# object. Every method runs the same sequence under
 * the environment's lock. It pushes the error handler, then the referenced Lua function, then the
 * arguments, each converted by its C# type. It then makes a protected call asking for one result,
 * reads that result through the translator, and trims the Lua stack back to its height before the
 * call. The members luaEnv, errorFuncRef and luaReference are shared by all methods, which differ
 * only in argument count, push calls and result type.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {

        /// <summary>
        /// Takes one long and returns the Lua result cast to GC2GS_014_004_EquipStarLevelUp. Stack
        /// trace with 3 slots in use at entry: the handler lands at 4 (errFunc), the function at 5
        /// and the argument at 6. After the call the single result sits at 5, which is errFunc + 1,
        /// and settop(3) leaves the stack as it was found.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUp __Gen_Delegate_Imp1288(long p0)
        {
			// The lock serializes every use of the one shared Lua state. Two threads pushing onto
			// the same stack at once would shift the indices that errFunc and errFunc + 1 depend
			// on.
			lock (luaEnv.luaEnvLock)
			{
				// All stack operations below go through this state pointer, so they all act on the
				// same stack the lock guards.
				System.IntPtr L = luaEnv.rawL;
				// Pushes the stored error handler and returns its stack index. Every later index
				// in this method is counted from it, and errFunc - 1 is the stack height before
				// this method touched the stack.
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				// Pushes the Lua function this bridge refers to just above the handler, so it sits
				// at errFunc + 1 until the call replaces it.
				LuaAPI.lua_getref(L, luaReference);
				
                // lua_pushint64 keeps all 64 bits of the long; the int-taking methods use
                // xlua_pushinteger instead.
                LuaAPI.lua_pushint64(L, p0);
                
                
                // One argument and exactly one result are requested. Lua pads a missing return
                // with nil and drops extra returns, so exactly one value replaces the function and
                // argument slots. Passing errFunc routes any Lua error through the handler pushed
                // above.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua function raised an error. The pre-call height
                // errFunc - 1 is handed to the exception path so it knows where this call's stack
                // use began, and the result read below is skipped.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator converts the Lua value at errFunc + 1 toward the requested type.
                // The explicit cast throws InvalidCastException if the object it yields is of some
                // other type.
                GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUp __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUp));
                // Restoring the pre-call height removes both the handler and the result. Without
                // it each call would leave two slots behind on the shared stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence as the method above, again with one long argument; only the result cast
        /// differs, here to GC2GS_014_007_EquipAutoStrengthen.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen __Gen_Delegate_Imp1289(long p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.lua_pushint64(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes its single argument as object, so the Lua-side conversion is decided at run time
        /// rather than by the parameter type.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve __Gen_Delegate_Imp1290(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                // PushAny picks the Lua representation from the runtime type of p0, since the
                // declared type object gives no hint.
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one int, pushed with xlua_pushinteger; the result is cast to
        /// GC2GS_014_009_EquipForge.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge __Gen_Delegate_Imp1291(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                // An int fits the integer push without loss, unlike the long parameters elsewhere,
                // which go through lua_pushint64.
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments: only the handler and the function are pushed before the call.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUp __Gen_Delegate_Imp1292()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                // With zero arguments the function at errFunc + 1 is simply replaced by its one
                // result in the same slot, so the read index stays errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUp __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Argument-free like the method above; the result is cast to
        /// GC2GS_014_011_EquipForgeItemSpeedUp.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUp __Gen_Delegate_Imp1293()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUp __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUp)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUp));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; same push, call and cleanup as the other int methods, with the result
        /// cast to GC2GS_014_012_EquipForgeCancel.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel __Gen_Delegate_Imp1294(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_014_013_EquipForgeFreeTime.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime __Gen_Delegate_Imp1295(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_014_016_EquipOneKeyStrengthen.
        /// </summary>
        public GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen __Gen_Delegate_Imp1296(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen __gen_ret = (GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is cast to GC2GS_016_001_LevelList.
        /// </summary>
        public GC2GS.p016_LevelOp.GC2GS_016_001_LevelList __Gen_Delegate_Imp1297()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p016_LevelOp.GC2GS_016_001_LevelList __gen_ret = (GC2GS.p016_LevelOp.GC2GS_016_001_LevelList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p016_LevelOp.GC2GS_016_001_LevelList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four ints and two objects, the widest signature here. Trace on an empty stack: the
        /// handler is at 1, the function at 2 and the arguments at 3 through 8. The call consumes
        /// those 7 slots and leaves one result at 2, and settop(0) empties the stack again.
        /// </summary>
        public GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit __Gen_Delegate_Imp1298(int p0, int p1, int p2, int p3, object p4, object p5)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                // Push order is the order Lua receives parameters: p0 becomes the first Lua
                // argument, so reordering these lines would swap what the Lua function sees.
                LuaAPI.xlua_pushinteger(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                LuaAPI.xlua_pushinteger(L, p2);
                
                LuaAPI.xlua_pushinteger(L, p3);
                
                // The two object arguments go through PushAny, so each one's Lua form depends on
                // its runtime type.
                translator.PushAny(L, p4);
                
                translator.PushAny(L, p5);
				
				
				
                // The 6 must equal the number of values pushed, because lua_pcall takes the called
                // value from nargs + 1 slots below the top. Any other count would call a different
                // stack slot.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit __gen_ret = (GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit));
                // A single settop still suffices after six arguments, because the call already
                // consumed them.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two int arguments, pushed in parameter order, with the argument count 2 passed to the
        /// call.
        /// </summary>
        public GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep __Gen_Delegate_Imp1299(int p0, int p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments and one result: the function and both arguments at errFunc + 1
                // through errFunc + 3 collapse to one value at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep __gen_ret = (GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweep));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three int arguments; the result is cast to GC2GS_016_003_LevelFetch.
        /// </summary>
        public GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch __Gen_Delegate_Imp1300(int p0, int p1, int p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                LuaAPI.xlua_pushinteger(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch __gen_ret = (GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetch));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is cast to GC2GS_016_004_LevelEnter.
        /// </summary>
        public GC2GS.p016_LevelOp.GC2GS_016_004_LevelEnter __Gen_Delegate_Imp1301()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p016_LevelOp.GC2GS_016_004_LevelEnter __gen_ret = (GC2GS.p016_LevelOp.GC2GS_016_004_LevelEnter)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p016_LevelOp.GC2GS_016_004_LevelEnter));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixed signature of int, object, int; each argument uses the push call matching its own
        /// type, in parameter order.
        /// </summary>
        public GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend __Gen_Delegate_Imp1302(int p0, object p1, int p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                // The middle argument is an object, so PushAny chooses its Lua form while the two
                // ints around it use the integer push.
                translator.PushAny(L, p1);
                
                LuaAPI.xlua_pushinteger(L, p2);
                
                
                // Three values were pushed, so 3 is passed as the argument count.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend __gen_ret = (GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is cast to GC2GS_018_003_Blacklist.
        /// </summary>
        public GC2GS.p018_ChatOp.GC2GS_018_003_Blacklist __Gen_Delegate_Imp1303()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p018_ChatOp.GC2GS_018_003_Blacklist __gen_ret = (GC2GS.p018_ChatOp.GC2GS_018_003_Blacklist)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p018_ChatOp.GC2GS_018_003_Blacklist));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument pushed with full 64-bit width; the result is cast to
        /// GC2GS_018_004_BlacklistAdd.
        /// </summary>
        public GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd __Gen_Delegate_Imp1304(long p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.lua_pushint64(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd __gen_ret = (GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p018_ChatOp.GC2GS_018_004_BlacklistAdd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument; the result is cast to GC2GS_018_005_BlacklistDel.
        /// </summary>
        public GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel __Gen_Delegate_Imp1305(long p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.lua_pushint64(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel __gen_ret = (GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p018_ChatOp.GC2GS_018_005_BlacklistDel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object argument, pushed by runtime type through PushAny; the result is cast to
        /// GC2GS_018_007_TextTranslation.
        /// </summary>
        public GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation __Gen_Delegate_Imp1306(object p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation __gen_ret = (GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p018_ChatOp.GC2GS_018_007_TextTranslation));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_021_001_LoadShopInfo.
        /// </summary>
        public GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo __Gen_Delegate_Imp1307(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo __gen_ret = (GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p021_ShopOp.GC2GS_021_001_LoadShopInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_021_002_HandRefShopInfo.
        /// </summary>
        public GC2GS.p021_ShopOp.GC2GS_021_002_HandRefShopInfo __Gen_Delegate_Imp1308(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p021_ShopOp.GC2GS_021_002_HandRefShopInfo __gen_ret = (GC2GS.p021_ShopOp.GC2GS_021_002_HandRefShopInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p021_ShopOp.GC2GS_021_002_HandRefShopInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two ints and a bool, giving three arguments; the result is cast to
        /// GC2GS_021_003_BuyGoods.
        /// </summary>
        public GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods __Gen_Delegate_Imp1309(int p0, int p1, bool p2)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The C# bool becomes a Lua boolean, so the Lua side sees true or false rather
                // than a number.
                LuaAPI.lua_pushboolean(L, p2);
                
				
				
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods __gen_ret = (GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p021_ShopOp.GC2GS_021_003_BuyGoods));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_021_004_LockGoods.
        /// </summary>
        public GC2GS.p021_ShopOp.GC2GS_021_004_LockGoods __Gen_Delegate_Imp1310(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p021_ShopOp.GC2GS_021_004_LockGoods __gen_ret = (GC2GS.p021_ShopOp.GC2GS_021_004_LockGoods)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p021_ShopOp.GC2GS_021_004_LockGoods));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One int argument; the result is cast to GC2GS_021_005_UnlockGoods.
        /// </summary>
        public GC2GS.p021_ShopOp.GC2GS_021_005_UnlockGoods __Gen_Delegate_Imp1311(int p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p021_ShopOp.GC2GS_021_005_UnlockGoods __gen_ret = (GC2GS.p021_ShopOp.GC2GS_021_005_UnlockGoods)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p021_ShopOp.GC2GS_021_005_UnlockGoods));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is cast to GC2GS_022_001_PubTaskList.
        /// </summary>
        public GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList __Gen_Delegate_Imp1312()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList __gen_ret = (GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A long followed by an object; the long keeps its full width and the object is converted
        /// by runtime type.
        /// </summary>
        public GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing __Gen_Delegate_Imp1313(long p0, object p1)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.lua_pushint64(L, p0);
                
                translator.PushAny(L, p1);
                
				
				
                // Two arguments were pushed, so 2 is the count; the result again lands at errFunc
                // + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing __gen_ret = (GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One long argument; the result is cast to GC2GS_022_003_PubTaskCancel.
        /// </summary>
        public GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel __Gen_Delegate_Imp1314(long p0)
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                LuaAPI.lua_pushint64(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel __gen_ret = (GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p022_PubOp.GC2GS_022_003_PubTaskCancel));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No arguments; the result is cast to GC2GS_022_005_PubTaskCrystalRefresh.
        /// </summary>
        public GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh __Gen_Delegate_Imp1315()
        {
			lock (luaEnv.luaEnvLock)
			{
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh __gen_ret = (GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh));
                // As in every method here, trimming to errFunc - 1 runs only on the success path;
                // on error the throw above leaves before reaching this line.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        
    }
}
