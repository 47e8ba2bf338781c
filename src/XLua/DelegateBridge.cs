/*
 * Lets Lua functions act as typed C# callbacks. Each method matches one callback signature from
 * the game, Google Play Games or Unity, and when called it runs the Lua function this bridge
 * refers to. Every method takes the environment lock and pushes the error handler, then the
 * referenced function, then its arguments in parameter order, and makes a protected call. A
 * nonzero result code is turned into a C# exception by the environment. Otherwise any single
 * result is read from the slot just above the handler, and the stack is cut back to its height
 * before the handler was pushed. All methods share luaEnv (its raw state, lock and translator) and
 * the luaReference and errorFuncRef references.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Video;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Passes a boolean and a turn-based match to the Lua function. The bool uses the raw
        /// boolean push and the match goes through the translator's general Push. Pushes are
        /// positional, so Lua sees p0 as its first argument and p1 as its second.
        /// </summary>
        public void __Gen_Delegate_Imp41(bool p0, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch p1)
        {
            // The lock is held for the whole call because the raw state and its stack are shared.
            // If another thread pushed between these steps, every index computed from errFunc
            // would be off.
            lock (luaEnv.luaEnvLock)
            {
                // L is the raw state pointer, and every LuaAPI call below works on its one stack.
                var L = luaEnv.rawL;
			    // load_error_func puts the handler named by errorFuncRef on the stack and returns
			    // its index, and every later index is relative to it. If the stack held 3 values,
			    // the handler sits at 4, the function at 5 and the two arguments at 6 and 7.
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                // The translator is fetched once and reused for every non-primitive push in this
                // call.
                var translator = luaEnv.translator;
                // Pushes the Lua function this bridge wraps, looked up by its reference. It must
                // go after the handler and before the arguments, because lua_pcall expects the
                // function directly below its arguments.
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
				translator.Push(L, p1);
				
			    // Calls with 2 arguments and 0 results, using the handler at errFunc. Lua removes
			    // the function and its arguments, so in the example above only the handler at
			    // index 4 remains on top.
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                // A nonzero code means the Lua side raised an error. The environment turns it into
                // a C# exception and is given the stack height from before the handler was pushed.
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Cuts the stack back to errFunc - 1, which drops the handler and anything left
				// above it. In the example this restores the height of 3, so repeated calls do not
				// grow the stack.
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// UIStatus is an enum and is pushed through its own translator method, while the match
        /// goes through the general Push. Both end up as two positional arguments.
        /// </summary>
        public void __Gen_Delegate_Imp42(GooglePlayGames.BasicApi.UIStatus p0, GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiUIStatus(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The whole match array goes to Lua as one argument, so the count given to lua_pcall is 1
        /// however many elements the array holds.
        /// </summary>
        public void __Gen_Delegate_Imp43(GooglePlayGames.BasicApi.Multiplayer.TurnBasedMatch[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Sends a single advertising result as the only argument, with no result expected back.
        /// </summary>
        public void __Gen_Delegate_Imp44(GooglePlayGames.BasicApi.Nearby.AdvertisingResult p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same single-argument shape as the advertising callback, here carrying a connection
        /// request.
        /// </summary>
        public void __Gen_Delegate_Imp45(GooglePlayGames.BasicApi.Nearby.ConnectionRequest p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same shape again, carrying a connection response as the only argument.
        /// </summary>
        public void __Gen_Delegate_Imp46(GooglePlayGames.BasicApi.Nearby.ConnectionResponse p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The metadata parameter is declared as an interface, so it is pushed with PushAny rather
        /// than a typed Push overload. The status enum uses its dedicated push.
        /// </summary>
        public void __Gen_Delegate_Imp47(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus p0, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, p0);
                translator.PushAny(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments in this order: resolver, first metadata, its bytes, second metadata, its
        /// bytes. The 5 passed to lua_pcall must match these pushes exactly, or Lua would call a
        /// wrong slot or take a stray value as an argument.
        /// </summary>
        public void __Gen_Delegate_Imp48(GooglePlayGames.BasicApi.SavedGame.IConflictResolver p0, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata p1, byte[] p2, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata p3, byte[] p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The byte array is pushed with lua_pushstring, so Lua receives the data as a
                // string value, not as a table of numbers.
                LuaAPI.lua_pushstring(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.lua_pushstring(L, p4);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a request status and a byte payload; the payload reaches Lua as a string, as in
        /// the resolver method.
        /// </summary>
        public void __Gen_Delegate_Imp49(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus p0, byte[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, p0);
                LuaAPI.lua_pushstring(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a selection status and interface-typed metadata, using the dedicated enum push
        /// and PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp50(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus p0, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiSavedGameSelectUIStatus(L, p0);
                translator.PushAny(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The list of metadata is pushed as one object through the general Push, so it counts as a
        /// single argument after the status.
        /// </summary>
        public void __Gen_Delegate_Imp51(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus p0, System.Collections.Generic.List<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata> p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiSavedGameSavedGameRequestStatus(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// ResponseStatus has its own push method, and the capabilities value uses the general
        /// Push.
        /// </summary>
        public void __Gen_Delegate_Imp52(GooglePlayGames.BasicApi.ResponseStatus p0, GooglePlayGames.BasicApi.Video.VideoCapabilities p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same as the capabilities callback, except the second argument is a capture state.
        /// </summary>
        public void __Gen_Delegate_Imp53(GooglePlayGames.BasicApi.ResponseStatus p0, GooglePlayGames.BasicApi.Video.VideoCaptureState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes the status enum and a boolean; the boolean is pushed directly onto the raw state
        /// without the translator.
        /// </summary>
        public void __Gen_Delegate_Imp54(GooglePlayGames.BasicApi.ResponseStatus p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushGooglePlayGamesBasicApiResponseStatus(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The connection client is declared as an interface, so it reaches Lua through PushAny as
        /// the only argument.
        /// </summary>
        public void __Gen_Delegate_Imp55(GooglePlayGames.BasicApi.Nearby.INearbyConnectionClient p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The Unity social-platform array is pushed as one argument through the general Push. The
        /// achievement and score arrays in the next two methods are handled the same way.
        /// </summary>
        public void __Gen_Delegate_Imp56(UnityEngine.SocialPlatforms.IAchievementDescription[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an array of achievements as a single argument, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp57(UnityEngine.SocialPlatforms.IAchievement[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an array of scores as a single argument, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp58(UnityEngine.SocialPlatforms.IScore[] p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a boolean flag followed by an asset-bundle object, in that argument order.
        /// </summary>
        public void __Gen_Delegate_Imp59(bool p0, GarvaFen.ALAssetBundleObj p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The string goes straight onto the stack with lua_pushstring, and the error-type enum
        /// goes through its dedicated translator method.
        /// </summary>
        public void __Gen_Delegate_Imp60(string p0, GarvaFen.DownloadErrorType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushstring(L, p0);
                translator.PushGarvaFenDownloadErrorType(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The System.Type value is passed as an ordinary object argument through Push.
        /// </summary>
        public void __Gen_Delegate_Imp61(System.Type p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a boolean and pointer event data in parameter order, with no result read back.
        /// </summary>
        public void __Gen_Delegate_Imp62(bool p0, UnityEngine.EventSystems.PointerEventData p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes no arguments but asks Lua for one result, which is converted to the declared state
        /// type before the stack is reset.
        /// </summary>
        public GarvaFen._AALBaseCharacterActionState __Gen_Delegate_Imp63()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				
			    // With 0 arguments and 1 result, the single result replaces the function after the
			    // call, so it sits at errFunc + 1.
			    int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result must be read before lua_settop, because cutting back to errFunc - 1
				// discards that slot. GetObject converts the Lua value at that index for the
				// requested type, and the cast gives the method's return type.
				GarvaFen._AALBaseCharacterActionState __gen_ret = (GarvaFen._AALBaseCharacterActionState)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALBaseCharacterActionState));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes one interrupt state and turns the Lua result into a C# bool.
        /// </summary>
        public bool __Gen_Delegate_Imp64(GarvaFen._AALBaseInterruptState p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_toboolean follows Lua truthiness: nil and false give false, and any other
				// value, including 0, gives true. A Lua function that returns nothing also yields
				// false, because lua_pcall pads the one requested result with nil.
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes a single texture argument and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp65(UnityEngine.Texture p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The two Vector2 values use the translator's dedicated Vector2 push, while the window
        /// object uses the general Push.
        /// </summary>
        public void __Gen_Delegate_Imp66(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushUnityEngineVector2(L, p2);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a window, a position and a button type to Lua and returns the truth value of its
        /// single result.
        /// </summary>
        public bool __Gen_Delegate_Imp67(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Vector2 p1, GarvaFen.EALGUIOpButtonType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushGarvaFenEALGUIOpButtonType(L, p2);
				
			    // With 3 arguments and 1 result, the result lands at errFunc + 1, where the
			    // function was.
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Takes the same arguments as the previous method but requests no result, so nothing is
        /// read back before the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp68(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Vector2 p1, GarvaFen.EALGUIOpButtonType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                translator.PushGarvaFenEALGUIOpButtonType(L, p2);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Both Rect values go through the general Push, unlike Vector2, which uses a dedicated
        /// push in the window methods above.
        /// </summary>
        public void __Gen_Delegate_Imp69(GarvaFen.ALGUIBaseWnd p0, UnityEngine.Rect p1, UnityEngine.Rect p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				translator.Push(L, p1);
				translator.Push(L, p2);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// KeyCode is pushed with the general Push rather than an enum-specific method, and the Lua
        /// result is read as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp70(GarvaFen.ALGUIBaseWnd p0, UnityEngine.KeyCode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Passes a window and drag-item info and returns the truth value of the Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp71(GarvaFen.ALGUIBaseWnd p0, GarvaFen._AALGUIDragItemInfo p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Builds a drag-item info from the Lua result. It is read at errFunc + 1 before the stack
        /// is cut back, as in the state-returning method.
        /// </summary>
        public GarvaFen._AALGUIDragItemInfo __Gen_Delegate_Imp72(GarvaFen.ALGUIBaseWnd p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				GarvaFen._AALGUIDragItemInfo __gen_ret = (GarvaFen._AALGUIDragItemInfo)translator.GetObject(L, errFunc + 1, typeof(GarvaFen._AALGUIDragItemInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Takes a single key code and returns a boolean, read from errFunc + 1.
        /// </summary>
        public bool __Gen_Delegate_Imp73(UnityEngine.KeyCode p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// All arguments are primitive, so no translator is fetched. The three longs use the 64-bit
        /// push and the bool the raw boolean push, for 4 arguments in total.
        /// </summary>
        public void __Gen_Delegate_Imp74(long p0, long p1, long p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.lua_pushint64(L, p1);
                LuaAPI.lua_pushint64(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The unsigned value uses the unsigned 64-bit push, and the Action delegate goes through
        /// the general Push as one argument.
        /// </summary>
        public void __Gen_Delegate_Imp75(ulong p0, System.Action p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushuint64(L, p0);
				translator.Push(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes two 64-bit integers, pushed directly without the translator.
        /// </summary>
        public void __Gen_Delegate_Imp76(long p0, long p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
                LuaAPI.lua_pushint64(L, p1);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes one 64-bit integer as the only argument, with no translator needed.
        /// </summary>
        public void __Gen_Delegate_Imp77(long p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushint64(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a scene info object as the only argument; no result is read before the stack is
        /// reset.
        /// </summary>
        public void __Gen_Delegate_Imp78(GarvaFen.ALSceneInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
			    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
			    
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
			    int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}
