/*
 * Calls a Lua function in steps while holding the environment lock, in this order:
 * InvokeSessionStart, then InParam or InParams, then Invoke, then InvokeSessionEndWithResult,
 * OutParam followed by InvokeSessionEnd, or InvokeSessionEnd alone. Every start needs exactly one
 * end. The methods here end the session themselves before throwing, so callers must not end it
 * again on those paths.
 */
namespace XLua {
    using System;

    public partial class DelegateBridge : DelegateBridgeBase {
        public void InvokeSessionStart() {
            System.Threading.Monitor.Enter(this.luaEnv.luaEnvLock);
            var L = this.luaEnv.L;            
            // _stack saves the enclosing session's base, so nested sessions on the same thread can
            // re-enter the Monitor. Afterwards the error handler sits at _oldTop+1 and the
            // function at _oldTop+2.
            _stack.Push(_oldTop);
            _oldTop = LuaDLL.Lua.lua_gettop(L);

            LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
        }

        public void Invoke(int nRet) {
            // The argument count leaves out the handler and the function: a top of 7 with _oldTop
            // 3 gives 2 arguments.
            int error = LuaDLL.Lua.lua_pcall(luaEnv.L, LuaDLL.Lua.lua_gettop(luaEnv.L) - _oldTop - 2, nRet, _oldTop + 1);
            if (error != 0) {
                // _oldTop is copied first because InvokeSessionEnd replaces it with the outer
                // session's value.
                int oldTop = _oldTop;
                InvokeSessionEnd();
                luaEnv.ThrowExceptionFromError(oldTop);
            }
        }

        public void InvokeSessionEnd() {
            LuaDLL.Lua.lua_settop(luaEnv.L, _oldTop);
            _oldTop = _stack.Pop();
            System.Threading.Monitor.Exit(this.luaEnv.luaEnvLock);
        }

        public TResult InvokeSessionEndWithResult<TResult>() {
            if (LuaDLL.Lua.lua_gettop(luaEnv.L) < _oldTop + 2) {
                InvokeSessionEnd();
                throw new InvalidOperationException("no result!");
            }
            try {
                TResult ret;
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2, out ret);
                return ret;
            }
            finally {
                InvokeSessionEnd();
            }
        }

        public void InParam<T>(T p) {
            try {
                luaEnv.translator.PushByType(luaEnv.L, p);
            }
            catch (Exception e) {
                InvokeSessionEnd();
                throw e;
            }
        }

        public void InParams<T>(T[] ps) {
            try {
                for (int i = 0; i < ps.Length; i++) {
                    luaEnv.translator.PushByType(luaEnv.L, ps[i]);
                }
            }
            catch (Exception e) {
                InvokeSessionEnd();
                throw e;
            }
        }

        public void OutParam<TResult>(int pos, out TResult ret) {
            // pos counts from the first result, so pos 1 reads slot _oldTop+3.
            if (LuaDLL.Lua.lua_gettop(luaEnv.L) < _oldTop + 2 + pos) {
                InvokeSessionEnd();
                throw new InvalidOperationException("no result in " + pos);
            }
            try {
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2 + pos, out ret);
            }
            catch (Exception e) {
                InvokeSessionEnd();
                throw e;
            }
        }
    }
}
