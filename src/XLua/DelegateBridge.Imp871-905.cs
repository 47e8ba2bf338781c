/*
 * Lets C# call Lua functions through typed methods, each covering a different mix of parameter and
 * return types. Every method takes luaEnvLock on the shared environment, then pushes the error
 * handler, the referenced Lua function and its arguments in order, and runs lua_pcall with that
 * handler. A non-zero status becomes an exception. Otherwise the single result, when there is one,
 * is read from the slot just above the handler and converted to the C# return type. Each call ends
 * by resetting the stack to its height before the handler was pushed, so nothing is left on the
 * stack between calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Calls the Lua function with an enum and a list and replaces the caller's list with what
		/// the function returns. The ref parameter goes in as an argument and is then overwritten
		/// from the result slot, even when the function returns nothing, because Lua pads a missing
		/// result with nil.
		/// </summary>
		public void __Gen_Delegate_Imp871(SLGGame.RefData.EnumArmyKindType p0, ref System.Collections.Generic.List<int> p1)
		{
			// The lock serialises every use of the shared Lua state. The stack arithmetic below
			// assumes no other thread pushes or pops in between.
			lock (luaEnv.luaEnvLock)
			{
				// rawL is the native state pointer, and every LuaAPI call below works on its one
				// stack.
				IntPtr L = luaEnv.rawL;
				// Pushes the error handler and returns its stack index. For example, with 3 values
				// already on the stack, errFunc is 4, the Lua function goes to 5 and the two
				// arguments go to 6 and 7.
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				// The translator converts C# values to and from Lua values for this environment.
				// Only non-primitive arguments and results need it.
				ObjectTranslator translator = luaEnv.translator;
				// Pushes the wrapped Lua function above the handler. It must sit directly below
				// its arguments for lua_pcall to find it.
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameRefDataEnumArmyKindType(L, p0);
translator.Push(L, p1);
				
				// Two arguments in, one result out. On success Lua pops the function and its
				// arguments and leaves the result where the function was, at errFunc + 1 (slot 5
				// in the example).
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				// A non-zero status means the Lua code raised an error. The pre-call top, errFunc
				// - 1, is passed along with it, and the exception stops the result from being
				// read.
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				p1 = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<int>));
				// Restores the stack to its height before the handler was pushed (3 in the
				// example), dropping both the handler and the result.
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// Returns the integer the Lua function produces for an enum value. __gen_ret starts at
		/// zero but is overwritten on success, and the exception path never returns it.
		/// </summary>
		public int __Gen_Delegate_Imp872(SLGGame.RefData.EnumArmyKindType p0)
		{
			
			int __gen_ret = default(int);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameRefDataEnumArmyKindType(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					// The result is read before settop discards it. Swapping these two lines would
					// read a slot that is no longer on the stack.
					__gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Calls a Lua function with three plain values and expects no result. No translator is
		/// fetched because integers and booleans go through the raw push calls.
		/// </summary>
		public void __Gen_Delegate_Imp873(int p0, bool p1, bool p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				LuaAPI.lua_getref(L, luaReference);
LuaAPI.xlua_pushinteger(L, p0);
LuaAPI.lua_pushboolean(L, p1);
LuaAPI.lua_pushboolean(L, p2);
				
				// An nresults of 0 makes Lua discard anything the function returns, so afterwards
				// only the handler remains above the old top.
				int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// Returns the Lua function's numeric answer for one map position. The value is returned
		/// from inside the lock, which C# releases on exit just as the other methods release it
		/// after the block.
		/// </summary>
		public float __Gen_Delegate_Imp874(SLGGame.DLMapPos p0)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					// lua_tonumber yields 0 when the result is neither a number nor a numeric
					// string, so a nil return reads as 0f. The double is then narrowed to float,
					// losing precision beyond about seven significant digits.
					float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
					
					return __gen_ret;
				
			}
			
		}
		
		/// <summary>
		/// Same float path as the single-position variant, with two positions pushed in order, so
		/// the Lua function sees p0 as its first parameter and p1 as its second.
		/// </summary>
		public float __Gen_Delegate_Imp875(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
					
					return __gen_ret;
				
			}
			
		}
		
		/// <summary>
		/// Takes a map position and a Vector3. Each goes through its own type-specific push on the
		/// translator, and the float result follows the same lua_tonumber rule.
		/// </summary>
		public float __Gen_Delegate_Imp876(SLGGame.DLMapPos p0, UnityEngine.Vector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushUnityEngineVector3(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
					
					return __gen_ret;
				
			}
			
		}
		
		/// <summary>
		/// Two integers and a Vector3 go in and a float comes out. Argument order on the stack
		/// matches parameter order, with p0 first.
		/// </summary>
		public float __Gen_Delegate_Imp877(int p0, int p1, UnityEngine.Vector3 p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
LuaAPI.xlua_pushinteger(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
translator.PushUnityEngineVector3(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
					
					return __gen_ret;
				
			}
			
		}
		
		/// <summary>
		/// Takes four mixed arguments: a Vector3, a map position, a float pushed as a Lua number,
		/// and an object pushed by PushAny according to its runtime type. The Vector3 result is
		/// read back through the translator.
		/// </summary>
		public UnityEngine.Vector3 __Gen_Delegate_Imp878(UnityEngine.Vector3 p0, SLGGame.DLMapPos p1, float p2, object p3)
		{
			
			UnityEngine.Vector3 __gen_ret = default(UnityEngine.Vector3);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushUnityEngineVector3(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
LuaAPI.lua_pushnumber(L, p2);
translator.PushAny(L, p3);
				
				// The argument count of 4 must match the four pushes above. A mismatch would make
				// lua_pcall treat a different stack slot as the function.
				int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					// Get fills __gen_ret from the result slot. If the call threw, the default
					// Vector3 set earlier is never returned.
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Integer result for one map position, read with xlua_tointeger from the first result
		/// slot.
		/// </summary>
		public int __Gen_Delegate_Imp879(SLGGame.DLMapPos p0)
		{
			
			int __gen_ret = default(int);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					__gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Two positions in, one integer out, using the same read-then-settop order.
		/// </summary>
		public int __Gen_Delegate_Imp880(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1)
		{
			
			int __gen_ret = default(int);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					__gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// The integers come before the map position here, unlike the position-first variants, so
		/// the Lua side receives the position as its third parameter.
		/// </summary>
		public int __Gen_Delegate_Imp881(int p0, int p1, SLGGame.DLMapPos p2)
		{
			
			int __gen_ret = default(int);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
LuaAPI.xlua_pushinteger(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
translator.PushSLGGameDLMapPos(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					__gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Asks the Lua function for a list of map positions based on one object and converts the
		/// result with GetObject.
		/// </summary>
		public System.Collections.Generic.List<SLGGame.DLMapPos> __Gen_Delegate_Imp882(object p0)
		{
			
			System.Collections.Generic.List<SLGGame.DLMapPos> __gen_ret = default(System.Collections.Generic.List<SLGGame.DLMapPos>);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					// GetObject converts the result slot to the requested list type. The explicit
					// cast throws InvalidCastException if it returns an object of another type.
					__gen_ret = (System.Collections.Generic.List<SLGGame.DLMapPos>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<SLGGame.DLMapPos>));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Passes two positions and discards any result. Because nresults is 0, the stack ends at
		/// the same height whether or not the Lua function returned values.
		/// </summary>
		public void __Gen_Delegate_Imp883(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// A position followed by two integers, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp884(SLGGame.DLMapPos p0, int p1, int p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
LuaAPI.xlua_pushinteger(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// A position followed by two floats. lua_pushnumber widens each float to a Lua number, so
		/// they arrive as doubles.
		/// </summary>
		public void __Gen_Delegate_Imp885(SLGGame.DLMapPos p0, float p1, float p2)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
LuaAPI.lua_pushnumber(L, p1);
LuaAPI.lua_pushnumber(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// Maps one position to another through the Lua function. Get writes the converted result
		/// into __gen_ret through its out parameter.
		/// </summary>
		public SLGGame.DLMapPos __Gen_Delegate_Imp886(SLGGame.DLMapPos p0)
		{
			
			SLGGame.DLMapPos __gen_ret = default(SLGGame.DLMapPos);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Combines two positions into a new position computed in Lua, read back the same way
		/// through Get.
		/// </summary>
		public SLGGame.DLMapPos __Gen_Delegate_Imp887(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1)
		{
			
			SLGGame.DLMapPos __gen_ret = default(SLGGame.DLMapPos);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Reads an SLGVector back with GetObject and an explicit cast, whereas positions and Unity
		/// vectors in the neighbouring methods use Get with an out parameter.
		/// </summary>
		public SLGGame.SLGVector __Gen_Delegate_Imp888(SLGGame.DLMapPos p0, object p1)
		{
			
			SLGGame.SLGVector __gen_ret = default(SLGGame.SLGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushAny(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Same shape as the SLGVector variant, but converts the result to WCGVector instead.
		/// </summary>
		public SLGGame.WCGVector __Gen_Delegate_Imp889(SLGGame.DLMapPos p0, object p1)
		{
			
			SLGGame.WCGVector __gen_ret = default(SLGGame.WCGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushAny(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.WCGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.WCGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// A position and a Vector2 in, a Vector2 out, with both vectors passing through the
		/// translator.
		/// </summary>
		public UnityEngine.Vector2 __Gen_Delegate_Imp890(SLGGame.DLMapPos p0, UnityEngine.Vector2 p1)
		{
			
			UnityEngine.Vector2 __gen_ret = default(UnityEngine.Vector2);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushUnityEngineVector2(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Derives a position from a position and an integer.
		/// </summary>
		public SLGGame.DLMapPos __Gen_Delegate_Imp891(SLGGame.DLMapPos p0, int p1)
		{
			
			SLGGame.DLMapPos __gen_ret = default(SLGGame.DLMapPos);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns a boolean computed by Lua for two positions.
		/// </summary>
		public bool __Gen_Delegate_Imp892(SLGGame.DLMapPos p0, SLGGame.DLMapPos p1)
		{
			
			bool __gen_ret = default(bool);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					// lua_toboolean treats only nil and false as false. Any other value, including
					// the number 0, comes back true, and a function that returns nothing yields
					// false from the padded nil.
					__gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Boolean test on a position and two integers, following the same truthiness rule.
		/// </summary>
		public bool __Gen_Delegate_Imp893(SLGGame.DLMapPos p0, int p1, int p2)
		{
			
			bool __gen_ret = default(bool);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
LuaAPI.xlua_pushinteger(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					__gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns a Vector3 derived from a position and an object pushed by runtime type.
		/// </summary>
		public UnityEngine.Vector3 __Gen_Delegate_Imp894(SLGGame.DLMapPos p0, object p1)
		{
			
			UnityEngine.Vector3 __gen_ret = default(UnityEngine.Vector3);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushAny(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns a Vector3 from a position and a float.
		/// </summary>
		public UnityEngine.Vector3 __Gen_Delegate_Imp895(SLGGame.DLMapPos p0, float p1)
		{
			
			UnityEngine.Vector3 __gen_ret = default(UnityEngine.Vector3);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
LuaAPI.lua_pushnumber(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns a Vector2 for a single position.
		/// </summary>
		public UnityEngine.Vector2 __Gen_Delegate_Imp896(SLGGame.DLMapPos p0)
		{
			
			UnityEngine.Vector2 __gen_ret = default(UnityEngine.Vector2);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					translator.Get(L, errFunc + 1, out __gen_ret);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns a string produced by Lua for one position.
		/// </summary>
		public string __Gen_Delegate_Imp897(SLGGame.DLMapPos p0)
		{
			
			string __gen_ret = default(string);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					
					// lua_tostring accepts strings and numbers, converting a number to its text
					// form. For other values the Lua API yields no string.
					__gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// A position and a Vector2 in, nothing out.
		/// </summary>
		public void __Gen_Delegate_Imp898(SLGGame.DLMapPos p0, UnityEngine.Vector2 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushUnityEngineVector2(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// A position and a Vector3 in, nothing out.
		/// </summary>
		public void __Gen_Delegate_Imp899(SLGGame.DLMapPos p0, UnityEngine.Vector3 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushUnityEngineVector3(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// A position and an object in, nothing out.
		/// </summary>
		public void __Gen_Delegate_Imp900(SLGGame.DLMapPos p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushSLGGameDLMapPos(L, p0);
translator.PushAny(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// Calls the Lua function with no arguments. The translator is still fetched, here only to
		/// convert the SLGVector result.
		/// </summary>
		public SLGGame.SLGVector __Gen_Delegate_Imp901()
		{
			
			SLGGame.SLGVector __gen_ret = default(SLGGame.SLGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
				// With zero arguments the function itself sits at errFunc + 1, and after the call
				// the single result takes its place.
				int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Returns an SLGVector from one object pushed by its runtime type.
		/// </summary>
		public SLGGame.SLGVector __Gen_Delegate_Imp902(object p0)
		{
			
			SLGGame.SLGVector __gen_ret = default(SLGGame.SLGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// Takes an object first and then a position, with no result. This order is the reverse of
		/// the position-first methods.
		/// </summary>
		public void __Gen_Delegate_Imp903(object p0, SLGGame.DLMapPos p1)
		{
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
			}
		}
		
		/// <summary>
		/// Two objects, each pushed by runtime type, produce an SLGVector.
		/// </summary>
		public SLGGame.SLGVector __Gen_Delegate_Imp904(object p0, object p1)
		{
			
			SLGGame.SLGVector __gen_ret = default(SLGGame.SLGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
		/// <summary>
		/// An object and a position in, an SLGVector out. The same cast rule applies to the
		/// converted result.
		/// </summary>
		public SLGGame.SLGVector __Gen_Delegate_Imp905(object p0, SLGGame.DLMapPos p1)
		{
			
			SLGGame.SLGVector __gen_ret = default(SLGGame.SLGVector);
			lock (luaEnv.luaEnvLock)
			{
				IntPtr L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				ObjectTranslator translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushSLGGameDLMapPos(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if(__gen_error != 0) 
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                    
					__gen_ret = (SLGGame.SLGVector)translator.GetObject(L, errFunc + 1, typeof(SLGGame.SLGVector));
					LuaAPI.lua_settop(L, errFunc - 1);
				
			}
			
			
			
			return __gen_ret;
		}
		
	}
}
