// Stand-in for XLua's LuaEnv: one Lua 5.4 state with the standard libraries, the CS table (C#
// namespaces and types), the xlua table (hotfix), the custom script loaders behind require, and the
// initers that register the generated wraps.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public readonly object luaEnvLock = new object();

        IntPtr _L;
        bool disposed;

        /// <summary>The state; reading it after Dispose throws, so a bridge left over from a disposed env fails in C#.</summary>
        public IntPtr L
        {
            get
            {
                if (disposed)
                    throw new InvalidOperationException("this LuaEnv has been disposed");
                return _L;
            }
        }

        internal bool Disposed
        {
            get { return disposed; }
        }

        public IntPtr rawL
        {
            get { return L; }
        }

        public readonly ObjectTranslator translator;
        public readonly int errorFuncRef;
        internal readonly int tableGetRef, tableSetRef;

        readonly List<CustomLoader> customLoaders = new List<CustomLoader>();
        readonly ConcurrentQueue<int> releaseQueue = new ConcurrentQueue<int>();
        readonly lua_CSFunction searcher, hotfix;
        LuaTable global;

        static readonly List<Action<LuaEnv, ObjectTranslator>> initers = new List<Action<LuaEnv, ObjectTranslator>>();

        // Returns: the error handler, the wrapper factory for C# functions, t[k], t[k] = v, and the
        // function that puts a searcher in front of the file searchers of require.
        const string bootstrap = @"
local marker = ...
local error, tostring, traceback = error, tostring, debug.traceback
local function check(...)
    if (...) == marker then
        local _, message = ...
        error(message, 2)
    end
    return ...
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
local function on_error(e)
    return traceback(tostring(e), 2)
end
local function get(t, k) return t[k] end
local function set(t, k, v) t[k] = v end
local function add_searcher(f) table.insert(package.searchers, 2, f) end
return on_error, wrap, get, set, add_searcher
";

        const string init = @"
function typeof(t) return t.UnderlyingSystemType end
";

        public LuaEnv()
        {
            IntPtr L = _L = LuaAPI.luaL_newstate();
            LuaAPI.luaL_openlibs(L);
            translator = new ObjectTranslator(this, L);
            ObjectTranslatorPool.Instance.Add(L, translator);

            byte[] chunk = Encoding.UTF8.GetBytes(bootstrap);
            if (LuaAPI.xluaL_loadbuffer(L, chunk, "=xlua_bootstrap") != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            LuaAPI.lua_pushlightuserdata(L, LuaAPI.ErrorMarker);
            if (LuaAPI.lua_pcall(L, 1, 5, 0) != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            int addSearcherRef = LuaAPI.luaL_ref(L);
            tableSetRef = LuaAPI.luaL_ref(L);
            tableGetRef = LuaAPI.luaL_ref(L);
            translator.wrapFactoryRef = LuaAPI.luaL_ref(L);
            errorFuncRef = LuaAPI.luaL_ref(L);

            translator.PushNamespace(L, "");
            LuaAPI.xlua_setglobal(L, "CS");

            hotfix = Hotfix;
            // The xlua table built here holds only hotfix; XLua's own also carries import_type,
            // private_accessible, cast and the other helpers of its init script.
            LuaAPI.lua_newtable(L);
            translator.PushCSFunction(L, hotfix);
            LuaAPI.xlua_rawsetfield(L, -2, "hotfix");
            LuaAPI.xlua_setglobal(L, "xlua");

            // Only the custom loaders are added to require, in front of the file searchers; XLua
            // also adds searchers for Unity's Resources and StreamingAssets folders.
            searcher = Searcher;
            LuaAPI.lua_getref(L, addSearcherRef);
            translator.PushCSFunction(L, searcher);
            if (LuaAPI.lua_pcall(L, 1, 0, 0) != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            LuaAPI.lua_unref(L, addSearcherRef);

            DoString(init, "Init");

            lock (initers)
            {
                foreach (Action<LuaEnv, ObjectTranslator> initer in initers)
                    initer(this, translator);
            }
        }

        /// <summary>Registers init for every LuaEnv created afterwards (the generated wraps register their loaders this way).</summary>
        public static void AddIniter(Action<LuaEnv, ObjectTranslator> init)
        {
            lock (initers)
                initers.Add(init);
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    lock (luaEnvLock)
                    {
                        LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, 2); // LUA_RIDX_GLOBALS
                        global = new LuaTable(LuaAPI.luaL_ref(L), this);
                    }
                }
                return global;
            }
        }

        public LuaTable NewTable()
        {
            lock (luaEnvLock)
            {
                LuaAPI.lua_newtable(L);
                return new LuaTable(LuaAPI.luaL_ref(L), this);
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        /// <summary>Runs chunk (with env as its globals where given) and returns its results.</summary>
        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                IntPtr L = this.L;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                if (LuaAPI.xluaL_loadbuffer(L, chunk, chunkName) != 0)
                    ThrowExceptionFromError(oldTop);
                if (env != null)
                {
                    env.push(L);
                    if (LuaAPI.lua_setupvalue(L, -2, 1) == IntPtr.Zero)
                        LuaAPI.lua_pop(L, 1);
                }
                if (LuaAPI.lua_pcall(L, 0, LuaAPI.LUA_MULTRET, errFunc) != 0)
                    ThrowExceptionFromError(oldTop);
                try
                {
                    return translator.PopValues(L, errFunc, null);
                }
                finally
                {
                    LuaAPI.lua_settop(L, oldTop);
                }
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        /// <summary>The searcher require tries first: the first custom loader that has the module gives its chunk.</summary>
        int Searcher(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (CustomLoader loader in customLoaders)
            {
                string path = name;
                byte[] bytes = loader(ref path);
                if (bytes == null)
                    continue;
                if (LuaAPI.xluaL_loadbuffer(L, bytes, "@" + path) != 0)
                    return LuaAPI.luaL_error(L, "error loading module " + name + " from CustomLoader, " + LuaAPI.lua_tostring(L, -1));
                // The path goes back as the loader data, so Lua 5.4's require hands it to the
                // chunk and returns it as its second result, unlike XLua, whose custom-loader
                // searcher returns only the loaded chunk.
                LuaAPI.lua_pushstring(L, path);
                return 2;
            }
            LuaAPI.lua_pushstring(L, "\n\tno such file '" + name + "' in CustomLoaders!");
            return 1;
        }

        /// <summary>
        /// xlua.hotfix(cls, name, func) or xlua.hotfix(cls, {name = func, ...}): sets the hotfix
        /// bridges of method name (".ctor" for constructors, every overload) to func, or clears them
        /// when func is nil, so the C# bodies run again.
        /// </summary>
        int Hotfix(IntPtr L)
        {
            Type type = translator.GetClassType(L, 1);
            if (type == null)
                return LuaAPI.luaL_error(L, "xlua.hotfix: the first argument must be a C# class");
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TTABLE)
            {
                LuaAPI.lua_pushnil(L);
                while (LuaAPI.lua_next(L, 2) != 0)
                {
                    if (LuaAPI.lua_type(L, -2) != LuaTypes.LUA_TSTRING)
                        return LuaAPI.luaL_error(L, "xlua.hotfix: the method names must be strings");
                    string error = SetHotfix(L, type, LuaAPI.lua_tostring(L, -2), -1);
                    if (error != null)
                        return LuaAPI.luaL_error(L, error);
                    LuaAPI.lua_pop(L, 1);
                }
                return 0;
            }
            string message = SetHotfix(L, type, LuaAPI.lua_tostring(L, 2), 3);
            return message == null ? 0 : LuaAPI.luaL_error(L, message);
        }

        string SetHotfix(IntPtr L, Type type, string method, int func)
        {
            if (method == null)
                return "xlua.hotfix: the method name must be a string";
            Regex pattern = new Regex(method == ".ctor" ? "^_c__Hotfix[0-9]+_ctor$" : "^__Hotfix[0-9]+_" + Regex.Escape(method) + "$");
            DelegateBridge bridge = null;
            LuaTypes kind = LuaAPI.lua_type(L, func);
            if (kind == LuaTypes.LUA_TFUNCTION)
                bridge = translator.GetBridge(L, func);
            else if (kind != LuaTypes.LUA_TNIL && kind != LuaTypes.LUA_TNONE)
                return "xlua.hotfix: " + method + " must be set to a function or nil";
            bool found = false;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.FieldType == typeof(DelegateBridge) && pattern.IsMatch(field.Name))
                {
                    field.SetValue(null, bridge);
                    found = true;
                }
            }
            return found ? null : "xlua.hotfix: " + type + " has no hotfix bridge for " + method;
        }

        /// <summary>Throws the error on top of the stack as a LuaException, after resetting the stack to oldTop.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            IntPtr L = this.L;
            object err = translator.GetObject(L, -1);
            LuaAPI.lua_settop(L, oldTop);
            Exception inner = err as Exception;
            if (inner != null)
                throw inner;
            throw new LuaException(err == null ? "unknown exception" : err.ToString());
        }

        internal void EnqueueRelease(int reference)
        {
            releaseQueue.Enqueue(reference);
        }

        /// <summary>Lets Lua collect the values whose C# references were finalized without Dispose.</summary>
        public void Tick()
        {
            lock (luaEnvLock)
            {
                int reference;
                while (releaseQueue.TryDequeue(out reference))
                    LuaAPI.lua_unref(L, reference);
            }
        }

        public void Dispose()
        {
            // The state is closed even while C# still holds delegates over Lua functions; XLua's
            // Dispose throws an InvalidOperationException in that case instead.
            lock (luaEnvLock)
            {
                if (disposed)
                    return;
                IntPtr L = _L;
                LuaAPI.lua_close(L);
                ObjectTranslatorPool.Instance.Remove(L);
                disposed = true;
                _L = IntPtr.Zero;
            }
        }
    }
}
