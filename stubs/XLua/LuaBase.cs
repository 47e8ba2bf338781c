// Stand-in for XLua's references to Lua values from C#: LuaBase, LuaTable, LuaFunction, the
// delegate bridges (DelegateBridgeBase and the hand-written part of DelegateBridge, whose generated
// methods live in src/XLua) and LuaException.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    /// <summary>A Lua value kept in the registry for C#. Dispose (or the finalizer, through LuaEnv.Tick) lets Lua collect it.</summary>
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            // Any two LuaBase wrappers are compared here, whatever their classes; XLua's Equals
            // first requires both objects to be of the same class.
            if (!disposed && luaEnv != null)
                luaEnv.EnqueueRelease(luaReference);
        }

        public virtual void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            GC.SuppressFinalize(this);
            if (luaEnv != null && !luaEnv.Disposed)
            {
                lock (luaEnv.luaEnvLock)
                {
                    LuaAPI.lua_unref(luaEnv.L, luaReference);
                }
            }
        }

        internal virtual void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }

        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            if (other == null || other.luaEnv != luaEnv)
                return false;
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int top = LuaAPI.lua_gettop(L);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_getref(L, other.luaReference);
                bool eq = LuaAPI.lua_rawequal(L, -1, -2) != 0;
                LuaAPI.lua_settop(L, top);
                return eq;
            }
        }

        /// <summary>
        /// The hash is the registry reference itself, unlike XLua, which pushes the value and
        /// hashes its address from lua_topointer.
        /// </summary>
        public override int GetHashCode()
        {
            return luaReference;
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public TValue Get<TValue>(string key)
        {
            TValue ret;
            Get(key, out ret);
            return ret;
        }

        /// <summary>t[key], through metamethods (a script environment reads globals through __index).</summary>
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaEnv.tableGetRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushByType(L, key);
                if (LuaAPI.lua_pcall(L, 2, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(oldTop);
                try
                {
                    translator.Get(L, -1, out value);
                }
                finally
                {
                    LuaAPI.lua_settop(L, oldTop);
                }
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaEnv.tableSetRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushByType(L, key);
                translator.PushByType(L, value);
                if (LuaAPI.lua_pcall(L, 3, 0, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(oldTop);
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int oldTop = LuaAPI.lua_gettop(L);
                push(L);
                metaTable.push(L);
                LuaAPI.lua_setmetatable(L, -2);
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public override string ToString()
        {
            return "table :" + luaReference;
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        public object[] Call(params object[] args)
        {
            return Call(args, null);
        }

        /// <summary>Calls the function; each result is converted to the matching entry of returnTypes (natural conversion past its end).</summary>
        public object[] Call(object[] args, Type[] returnTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                ObjectTranslator translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int nArgs = args == null ? 0 : args.Length;
                for (int i = 0; i < nArgs; i++)
                    translator.PushAny(L, args[i]);
                if (LuaAPI.lua_pcall(L, nArgs, LuaAPI.LUA_MULTRET, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(oldTop);
                try
                {
                    return translator.PopValues(L, errFunc, returnTypes);
                }
                finally
                {
                    LuaAPI.lua_settop(L, oldTop);
                }
            }
        }

        public override string ToString()
        {
            return "function :" + luaReference;
        }
    }

    /// <summary>A Lua function called through a C# delegate; the generated DelegateBridge adds one method per delegate signature.</summary>
    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;

        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>The generated delegate for type, or null where no generated method has its signature.</summary>
        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }
    }

    public partial class DelegateBridge : DelegateBridgeBase
    {
        int _oldTop = 0;
        readonly Stack<int> _stack = new Stack<int>();

        readonly Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }

        /// <summary>The delegate of delegateType over this function, the same one each time.</summary>
        internal Delegate GetDelegate(Type delegateType)
        {
            Delegate d;
            if (!delegates.TryGetValue(delegateType, out d))
            {
                d = GetDelegateByType(delegateType) ?? CreateDelegateByReflection(delegateType);
                delegates[delegateType] = d;
            }
            return d;
        }

        static readonly MethodInfo invokeByReflection = typeof(DelegateBridge).GetMethod("InvokeByReflection", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A delegate of any type over this function, for the signatures that have no generated
        /// method: it calls the function with the arguments and converts the first result.
        /// </summary>
        internal Delegate CreateDelegateByReflection(Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            ParameterExpression[] args = new ParameterExpression[ps.Length];
            Expression[] boxed = new Expression[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                args[i] = Expression.Parameter(ps[i].ParameterType, ps[i].Name);
                boxed[i] = Expression.Convert(args[i], typeof(object));
            }
            Expression call = Expression.Call(Expression.Constant(this), invokeByReflection,
                Expression.NewArrayInit(typeof(object), boxed), Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? (Expression)call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, args).Compile();
        }

        object InvokeByReflection(object[] args, Type returnType)
        {
            if (returnType == typeof(void))
            {
                lock (luaEnv.luaEnvLock)
                {
                    IntPtr L = luaEnv.L;
                    int oldTop = LuaAPI.lua_gettop(L);
                    int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                    LuaAPI.lua_getref(L, luaReference);
                    for (int i = 0; i < args.Length; i++)
                        luaEnv.translator.PushAny(L, args[i]);
                    if (LuaAPI.lua_pcall(L, args.Length, 0, errFunc) != 0)
                        luaEnv.ThrowExceptionFromError(oldTop);
                    LuaAPI.lua_settop(L, oldTop);
                    return null;
                }
            }
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.L;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                for (int i = 0; i < args.Length; i++)
                    luaEnv.translator.PushAny(L, args[i]);
                if (LuaAPI.lua_pcall(L, args.Length, 1, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(oldTop);
                try
                {
                    object ret = luaEnv.translator.GetObject(L, errFunc + 1, returnType);
                    if (ret == null && returnType.IsValueType)
                        ret = Activator.CreateInstance(returnType);
                    return ret;
                }
                finally
                {
                    LuaAPI.lua_settop(L, oldTop);
                }
            }
        }
    }
}
