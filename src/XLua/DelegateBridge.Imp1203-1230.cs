/*
 * Each method calls one Lua function, reached through this bridge's luaReference, with the C#
 * arguments it receives, and converts the one value it returns into a typed C# object. All of them
 * follow the same sequence while holding luaEnv.luaEnvLock. They push an error handler, then the
 * function and its arguments, and run lua_pcall for exactly one result. A nonzero status goes to
 * ThrowExceptionFromError. Otherwise the result is read from the slot just above the handler, and
 * the stack is cut back to its height before the call. Arguments are pushed by C# type: int
 * through xlua_pushinteger, long through lua_pushint64, bool through lua_pushboolean and object
 * through the translator's PushAny.
 */
using System;
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {	
		/// <summary>
		/// Calls the Lua function with two ints and returns its result as
		/// GC2GS_008_004_TeamOutBattle. Worked stack trace: if the stack is empty on entry, errFunc
		/// is 1, the function lands at 2 and p0 and p1 at 3 and 4. lua_pcall pops those three slots
		/// and leaves its single result at 2, which is errFunc + 1. lua_settop(L, 0) then leaves
		/// the stack empty again.
		/// </summary>
		public GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle __Gen_Delegate_Imp1203(int p0, int p1)
        {
            // The lock keeps other threads off the shared rawL stack for the whole push, call and
            // read sequence, because the indexes below are only valid if nothing else pushes in
            // between. The lock statement releases the lock even if an exception leaves the block.
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                // errFunc is used as the absolute index of the handler just pushed, so errFunc - 1
                // is the stack height from before this method touched it. Every later index in the
                // method is computed from this one value.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                // The function has to sit directly above the handler and below the arguments,
                // because lua_pcall finds it by counting nargs slots down from the top.
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushinteger(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
                
                // The 2 must equal the number of values pushed after the function. The 1 makes Lua
                // pad or trim the function's returns to exactly one value, so a result slot exists
                // whenever the call succeeds.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status means the Lua call failed. The error is handed over with the
                // pre-call stack height, and this method does not go on to read a result through
                // the normal path.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				// GetObject converts the Lua value at errFunc + 1 toward the requested type. If it
				// yields an object of some other type, the C# cast throws InvalidCastException.
				GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_004_TeamOutBattle));
                // The result must be read before this line, because lua_settop discards both the
                // result slot and the handler and restores the height saved as errFunc - 1.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Same sequence with three int arguments. The function sits at errFunc + 1 and p0, p1 and
		/// p2 at errFunc + 2 through errFunc + 4. The result is returned as
		/// GC2GS_008_007_TeamExchange.
		/// </summary>
		public GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange __Gen_Delegate_Imp1204(int p0, int p1, int p2)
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
                
                // nargs is 3 to match the three pushes. Adding or removing a parameter means
                // changing this count too, or lua_pcall would take the wrong slot as the function
                // to call.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_007_TeamExchange));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Takes an int and a bool and returns GC2GS_008_008_TeamAutoAllocation. The bool goes
		/// through lua_pushboolean, so Lua receives a boolean and not a number.
		/// </summary>
		public GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation __Gen_Delegate_Imp1205(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushinteger(L, p0);
				LuaAPI.lua_pushboolean(L, p1);
                
                // Two values were pushed after the function, the int and the bool, hence nargs 2.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_008_TeamAutoAllocation));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Three ints, laid out on the stack exactly as in the method before last. Only the Lua
		/// function behind luaReference and the conversion to GC2GS_008_010_TeamPutOnSkill differ.
		/// </summary>
		public GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill __Gen_Delegate_Imp1206(int p0, int p1, int p2)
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
				
				// The result slot is still errFunc + 1 whatever the argument count, since
				// lua_pcall removes the function and all arguments before pushing its result.
				GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Two int arguments, with the same stack layout as the first method in this file. The
		/// result is converted to GC2GS_008_011_TeamPutDownSkill.
		/// </summary>
		public GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill __Gen_Delegate_Imp1207(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushinteger(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill __gen_ret = (GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Takes no arguments, so only the function is pushed above the handler and lua_pcall runs
		/// with nargs 0. The single result still lands at errFunc + 1 and is returned as
		/// GC2GS_009_001_BookmarkList.
		/// </summary>
		public GC2GS.p009_BookmarkOp.GC2GS_009_001_BookmarkList __Gen_Delegate_Imp1208()
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
                
                // With nargs 0 the function itself is the top slot, and lua_pcall replaces it with
                // the one result requested.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p009_BookmarkOp.GC2GS_009_001_BookmarkList __gen_ret = (GC2GS.p009_BookmarkOp.GC2GS_009_001_BookmarkList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p009_BookmarkOp.GC2GS_009_001_BookmarkList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Takes one object argument and returns GC2GS_009_002_BookmarkAdd. The object is pushed
		/// through translator.PushAny, which picks the Lua representation from the argument's
		/// runtime value.
		/// </summary>
		public GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd __Gen_Delegate_Imp1209(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				// PushAny is needed because the parameter is typed object, so no fixed push call
				// for one Lua type can be chosen in advance.
				translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd __gen_ret = (GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p009_BookmarkOp.GC2GS_009_002_BookmarkAdd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object argument through PushAny, with the result converted to
		/// GC2GS_009_003_BookmarkUpdate. The stack use is the same as in the method above.
		/// </summary>
		public GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate __Gen_Delegate_Imp1210(object p0)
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
				
				GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate __gen_ret = (GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p009_BookmarkOp.GC2GS_009_003_BookmarkUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Takes a long and pushes it with lua_pushint64, while the int parameters elsewhere go
		/// through xlua_pushinteger. The whole 64-bit value reaches Lua, and the result is returned
		/// as GC2GS_009_004_BookmarkDelete.
		/// </summary>
		public GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete __Gen_Delegate_Imp1211(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.lua_pushint64(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // If the error path is taken and throws, the read and lua_settop below are
                // skipped, while the lock statement still releases luaEnvLock.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete __gen_ret = (GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p009_BookmarkOp.GC2GS_009_004_BookmarkDelete));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Six arguments: five objects through PushAny, then an int, pushed in parameter order so
		/// Lua receives p0 first and p5 sixth. From an empty stack, the handler is at 1, the
		/// function at 2 and the arguments at 3 through 8. After the call the result is at 2, and
		/// lua_settop(L, 0) clears it.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate __Gen_Delegate_Imp1212(object p0, object p1, object p2, object p3, object p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.PushAny(L, p3);
				translator.PushAny(L, p4);
				LuaAPI.xlua_pushinteger(L, p5);
                
                // nargs 6 matches the six pushes above. The function lies six slots below the top
                // when lua_pcall runs.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_001_GuildCreate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Push calls are chosen per parameter type: an int, two objects, then a bool, four values
		/// in all. That count matches nargs 4 below, and the result is returned as
		/// GC2GS_010_002_GuildList.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_002_GuildList __Gen_Delegate_Imp1213(int p0, object p1, object p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
				System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                
                LuaAPI.lua_getref(L, luaReference);
				LuaAPI.xlua_pushinteger(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				LuaAPI.lua_pushboolean(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				
				GC2GS.p010_GuildOp.GC2GS_010_002_GuildList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_002_GuildList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_002_GuildList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, pushed as a 64-bit integer. The result is converted to
		/// GC2GS_010_003_GuildMemberApply.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply __Gen_Delegate_Imp1214(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_003_GuildMemberApply));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments. The Lua function runs with only its own slot above the handler, and its
		/// result comes back as GC2GS_010_004_GuildMemberApplyList.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList __Gen_Delegate_Imp1215()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, laid out like the method two above. The result is converted to
		/// GC2GS_010_005_GuildMemberCancelApply.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply __Gen_Delegate_Imp1216(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_005_GuildMemberCancelApply));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// A call with no arguments that returns GC2GS_010_006_GuildMemberInviteList. The stack
		/// grows by two slots, the handler and the function, and is cut back to errFunc - 1
		/// afterwards.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList __Gen_Delegate_Imp1217()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long through lua_pushint64. The result is converted to
		/// GC2GS_010_007_GuildMemberRefuseInvite.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite __Gen_Delegate_Imp1218(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_007_GuildMemberRefuseInvite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, with the result returned as GC2GS_010_008_GuildMemberJoin. The stack
		/// layout matches the other methods that take a single long.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin __Gen_Delegate_Imp1219(long p0)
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
				
				// A returned Lua value that GetObject turns into a different type makes this cast
				// throw. In that case lua_settop on the next line does not run.
				GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_008_GuildMemberJoin));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, converted back as GC2GS_010_009_GuildPresidentInvite once lua_pcall
		/// succeeds.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite __Gen_Delegate_Imp1220(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_009_GuildPresidentInvite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments. lua_pcall runs with nargs 0, and the result is converted to
		/// GC2GS_010_010_GuildMemberInfoList.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList __Gen_Delegate_Imp1221()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_010_GuildMemberInfoList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments, returning GC2GS_010_011_GuildPresidentApplyList. From an empty stack,
		/// errFunc is 1, the function is at 2 and so is the result afterwards.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList __Gen_Delegate_Imp1222()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_011_GuildPresidentApplyList));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, with the result converted to GC2GS_010_012_GuildPresidentAgreeApply.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply __Gen_Delegate_Imp1223(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_012_GuildPresidentAgreeApply));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One long argument, with the result converted to GC2GS_010_013_GuildPresidentRefuseApply.
		/// The stack use is the same as in the method above.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply __Gen_Delegate_Imp1224(long p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_013_GuildPresidentRefuseApply));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments. The single result is returned as GC2GS_010_014_GuildMemberLeave.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave __Gen_Delegate_Imp1225()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_014_GuildMemberLeave));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// No arguments. The single result is returned as GC2GS_010_015_GuildInfo after the stack
		/// is cut back.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfo __Gen_Delegate_Imp1226()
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
				
				GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfo __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfo)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_015_GuildInfo));
                // Cutting back to errFunc - 1 leaves the stack at the height it had on entry, so
                // repeated calls do not grow the shared stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One int argument through xlua_pushinteger. The result is converted to
		/// GC2GS_010_016_GuildApplyModeUpdate.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate __Gen_Delegate_Imp1227(int p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_016_GuildApplyModeUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object argument through PushAny. The result is converted to
		/// GC2GS_010_017_GuildNameUpdate.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate __Gen_Delegate_Imp1228(object p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_017_GuildNameUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object argument through PushAny, returning GC2GS_010_018_GuildCodeUpdate. The layout
		/// is the same as in the method above.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate __Gen_Delegate_Imp1229(object p0)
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
				
				GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_018_GuildCodeUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// One object argument through PushAny, with the single Lua result converted to
		/// GC2GS_010_019_GuildFlagInfoUpdate.
		/// </summary>
		public GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate __Gen_Delegate_Imp1230(object p0)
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
				
				// The read happens while the result still sits at errFunc + 1, before the
				// lua_settop on the next line removes it.
				GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate __gen_ret = (GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate)translator.GetObject(L, errFunc + 1, typeof(GC2GS.p010_GuildOp.GC2GS_010_019_GuildFlagInfoUpdate));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		
    }
	
	
}
