// Stand-in for XLua's ObjectTranslator: moves values between C# and one Lua state. C# objects
// live in Lua as userdata holding an index into this translator's object list, with one metatable
// per type; C# functions reach Lua through one native entry point and a Lua wrapper that turns their
// error results into Lua errors (so no Lua error unwinds through managed frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>XLua's checker and caster shapes for values on the Lua stack (the generated bridges cover them).</summary>
    public delegate bool ObjectCheck(IntPtr L, int idx);

    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator)
        {
            lock (translators)
                translators[L] = translator;
        }

        /// <summary>The translator of L's state; L may be a coroutine of it.</summary>
        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator translator;
                if (translators.TryGetValue(L, out translator))
                    return translator;
                LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_MAINTHREAD);
                IntPtr main = LuaAPI.lua_tothread(L, -1);
                LuaAPI.lua_pop(L, 1);
                translators.TryGetValue(main, out translator);
                return translator;
            }
        }

        public void Remove(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator translator;
                if (!translators.TryGetValue(L, out translator))
                    return;
                List<IntPtr> keys = new List<IntPtr>();
                foreach (var pair in translators)
                    if (pair.Value == translator)
                        keys.Add(pair.Key);
                foreach (IntPtr key in keys)
                    translators.Remove(key);
            }
        }
    }

    public partial class ObjectTranslator
    {
        internal readonly LuaEnv luaEnv;

        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> referenceIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<object, int> enumIds = new Dictionary<object, int>();
        readonly Dictionary<Type, int> typeMetaRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, Action<IntPtr>> delayWraps = new Dictionary<Type, Action<IntPtr>>();
        readonly Dictionary<Type, Func<int, LuaEnv, LuaBase>> interfaceBridgeCreators = new Dictionary<Type, Func<int, LuaEnv, LuaBase>>();
        readonly Dictionary<int, WeakReference<DelegateBridge>> bridges = new Dictionary<int, WeakReference<DelegateBridge>>();
        int nextBridgeId = 1;

        // Registry references to: the weak table userdata cache (object index -> userdata), the
        // weak table function -> bridge id, the C# function wrapper factory.
        int cacheRef, bridgeIdsRef;
        internal int wrapFactoryRef;

        internal readonly lua_CSFunction objIndex, objNewIndex, objGc, objToString, objEq, objCall, clsIndex, clsNewIndex, clsCall, nsIndex;

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            objIndex = ObjIndex;
            objNewIndex = ObjNewIndex;
            objGc = ObjGc;
            objToString = ObjToString;
            objEq = ObjEq;
            objCall = ObjCall;
            clsIndex = ClsIndex;
            clsNewIndex = ClsNewIndex;
            clsCall = ClsCall;
            nsIndex = NsIndex;
            cacheRef = NewWeakTable(L, "v");
            bridgeIdsRef = NewWeakTable(L, "k");
        }

        static int NewWeakTable(IntPtr L, string mode)
        {
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_pushstring(L, mode);
            LuaAPI.xlua_rawsetfield(L, -2, "__mode");
            LuaAPI.lua_setmetatable(L, -2);
            return LuaAPI.luaL_ref(L);
        }

        // ---- C# functions in Lua ----

        static readonly List<lua_CSFunction> csFunctions = new List<lua_CSFunction>();
        static readonly Dictionary<lua_CSFunction, int> csFunctionIds = new Dictionary<lua_CSFunction, int>();
        static readonly IntPtr dispatchPtr = GetDispatchPtr();

        static unsafe IntPtr GetDispatchPtr()
        {
            delegate* unmanaged[Cdecl]<IntPtr, int> p = &Dispatch;
            return (IntPtr)p;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr L)
        {
            lua_CSFunction f;
            int id = (int)LuaAPI.lua_tointegerx(L, LuaAPI.lua_upvalueindex(1), IntPtr.Zero);
            lock (csFunctions)
                f = csFunctions[id];
            try
            {
                return f(L);
            }
            catch (Exception e)
            {
                while (e is System.Reflection.TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                return LuaAPI.luaL_error(L, "c# exception:" + e.Message + ",stack:" + e.StackTrace);
            }
        }

        /// <summary>Pushes a Lua function that calls f.</summary>
        public void PushCSFunction(IntPtr L, lua_CSFunction f)
        {
            int id;
            lock (csFunctions)
            {
                if (!csFunctionIds.TryGetValue(f, out id))
                {
                    id = csFunctions.Count;
                    csFunctions.Add(f);
                    csFunctionIds[f] = id;
                }
            }
            LuaAPI.lua_getref(L, wrapFactoryRef);
            LuaAPI.lua_pushinteger(L, id);
            LuaAPI.lua_pushcclosure(L, dispatchPtr, 1);
            if (LuaAPI.lua_pcall(L, 1, 1, 0) != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
        }

        // ---- objects ----

        int AddObject(object obj)
        {
            int id;
            if (freeIds.Count > 0)
            {
                id = freeIds.Pop();
                objects[id] = obj;
            }
            else
            {
                id = objects.Count;
                objects.Add(obj);
            }
            return id;
        }

        Dictionary<object, int> IdsFor(object obj)
        {
            Type type = obj.GetType();
            if (type.IsEnum)
                return enumIds;
            if (type.IsValueType)
                return null;
            return referenceIds;
        }

        /// <summary>Pushes obj as userdata, the same userdata for the same object while Lua holds it.</summary>
        void PushObject(IntPtr L, object obj)
        {
            Dictionary<object, int> ids = IdsFor(obj);
            int id;
            if (ids != null && ids.TryGetValue(obj, out id))
            {
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_rawgeti(L, -1, id);
                if (LuaAPI.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA)
                {
                    LuaAPI.lua_remove(L, -2);
                    return;
                }
                LuaAPI.lua_pop(L, 2);
            }
            id = AddObject(obj);
            if (ids != null)
                ids[obj] = id;
            IntPtr p = LuaAPI.lua_newuserdatauv(L, (UIntPtr)4, 0);
            Marshal.WriteInt32(p, id);
            PushTypeMetatable(L, obj.GetType());
            LuaAPI.lua_setmetatable(L, -2);
            if (ids != null)
            {
                LuaAPI.lua_getref(L, cacheRef);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawseti(L, -2, id);
                LuaAPI.lua_pop(L, 1);
            }
        }

        /// <summary>The C# object at index, or null where the value is not one of this translator's userdata.</summary>
        internal object SafeGetCSObj(IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TUSERDATA)
                return null;
            int id;
            if (!TryGetId(L, index, out id))
                return null;
            return objects[id];
        }

        bool TryGetId(IntPtr L, int index, out int id)
        {
            id = -1;
            if (LuaAPI.lua_getmetatable(L, index) == 0)
                return false;
            LuaAPI.xlua_rawgetfield(L, -1, "__xlua_obj");
            bool ours = LuaAPI.lua_toboolean(L, -1);
            LuaAPI.lua_pop(L, 2);
            if (!ours)
                return false;
            id = Marshal.ReadInt32(LuaAPI.lua_touserdata(L, index));
            return true;
        }

        int ObjGc(IntPtr L)
        {
            int id;
            if (TryGetId(L, 1, out id) && id < objects.Count)
            {
                object obj = objects[id];
                if (obj != null)
                {
                    Dictionary<object, int> ids = IdsFor(obj);
                    int current;
                    if (ids != null && ids.TryGetValue(obj, out current) && current == id)
                        ids.Remove(obj);
                }
                objects[id] = null;
                freeIds.Push(id);
            }
            return 0;
        }

        int ObjToString(IntPtr L)
        {
            object obj = SafeGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, obj == null ? "null" : obj.ToString());
            return 1;
        }

        int ObjEq(IntPtr L)
        {
            object a = SafeGetCSObj(L, 1), b = SafeGetCSObj(L, 2);
            LuaAPI.lua_pushboolean(L, a != null && a.Equals(b));
            return 1;
        }

        int ObjCall(IntPtr L)
        {
            Delegate d = SafeGetCSObj(L, 1) as Delegate;
            if (d == null)
                return LuaAPI.luaL_error(L, "attempt to call a C# object that is not a delegate");
            return Reflection.CallMethods(L, this, new System.Reflection.MethodBase[] { d.GetType().GetMethod("Invoke") }, d, 2);
        }

        /// <summary>Pushes the metatable of objects of type, loading the type's generated wrap first where one is registered.</summary>
        internal void PushTypeMetatable(IntPtr L, Type type)
        {
            int reference;
            if (!typeMetaRefs.TryGetValue(type, out reference))
            {
                LoadDelayWrap(L, type);
                if (!typeMetaRefs.TryGetValue(type, out reference))
                {
                    Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                    Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
                    reference = typeMetaRefs[type];
                }
            }
            LuaAPI.lua_getref(L, reference);
        }

        readonly HashSet<Type> wrapsLookedUp = new HashSet<Type>();

        bool LoadDelayWrap(IntPtr L, Type type)
        {
            Action<IntPtr> loader;
            if (!delayWraps.TryGetValue(type, out loader) && !FindWrap(type, out loader))
                return false;
            delayWraps.Remove(type);
            int top = LuaAPI.lua_gettop(L);
            loader(L);
            LuaAPI.lua_settop(L, top);
            return true;
        }

        /// <summary>
        /// The generated wrap of type by its name (XLua.CSObjectWrap.NamespaceTypeWrap), for the types
        /// that no initer registered: the wraps reach Lua while XLua_Gen_Initer_Register__ is not built.
        /// </summary>
        bool FindWrap(Type type, out Action<IntPtr> loader)
        {
            loader = null;
            if (type.IsGenericType || !wrapsLookedUp.Add(type) || typeMetaRefs.ContainsKey(type) || classRefs.ContainsKey(type))
                return false;
            Type wrap = typeof(ObjectTranslator).Assembly.GetType("XLua.CSObjectWrap." + type.FullName.Replace(".", "").Replace("+", "") + "Wrap");
            System.Reflection.MethodInfo register = wrap == null ? null : wrap.GetMethod("__Register", new[] { typeof(IntPtr) });
            if (register == null || !register.IsStatic)
                return false;
            loader = (Action<IntPtr>)Delegate.CreateDelegate(typeof(Action<IntPtr>), register);
            return true;
        }

        /// <summary>Creates the metatable of type's objects (pushed), for Utils.BeginObjectRegister.</summary>
        internal void NewObjectMetatable(IntPtr L, Type type)
        {
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_pushboolean(L, true);
            LuaAPI.xlua_rawsetfield(L, -2, "__xlua_obj");
            SetField(L, "__index", objIndex);
            SetField(L, "__newindex", objNewIndex);
            SetField(L, "__gc", objGc);
            SetField(L, "__tostring", objToString);
            SetField(L, "__eq", objEq);
            if (typeof(Delegate).IsAssignableFrom(type))
                SetField(L, "__call", objCall);
            LuaAPI.lua_pushvalue(L, -1);
            typeMetaRefs[type] = LuaAPI.luaL_ref(L);
        }

        void SetField(IntPtr L, string name, lua_CSFunction f)
        {
            PushCSFunction(L, f);
            LuaAPI.xlua_rawsetfield(L, -2, name);
        }

        // ---- classes and namespaces ----

        /// <summary>Pushes the Lua class table of type (CS.Namespace.Type).</summary>
        public void PushClassTable(IntPtr L, Type type)
        {
            int reference;
            if (!classRefs.TryGetValue(type, out reference))
            {
                LoadDelayWrap(L, type);
                if (!classRefs.TryGetValue(type, out reference))
                {
                    Utils.BeginClassRegister(type, L, null, 0, 0, 0);
                    Utils.EndClassRegister(type, L, this);
                    reference = classRefs[type];
                }
            }
            LuaAPI.lua_getref(L, reference);
        }

        /// <summary>Creates the class table and its metatable (both pushed), for Utils.BeginClassRegister.</summary>
        internal void NewClassTable(IntPtr L, Type type, lua_CSFunction creator)
        {
            LuaAPI.lua_newtable(L);
            PushAny(L, type);
            LuaAPI.xlua_rawsetfield(L, -2, "UnderlyingSystemType");
            LuaAPI.lua_newtable(L);
            SetField(L, "__index", clsIndex);
            SetField(L, "__newindex", clsNewIndex);
            SetField(L, "__call", creator ?? clsCall);
        }

        internal void RegisterClassTable(IntPtr L, int index, Type type)
        {
            LuaAPI.lua_pushvalue(L, index);
            classRefs[type] = LuaAPI.luaL_ref(L);
        }

        internal Type GetClassType(IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TTABLE)
                return null;
            LuaAPI.xlua_rawgetfield(L, index, "UnderlyingSystemType");
            Type type = SafeGetCSObj(L, -1) as Type;
            LuaAPI.lua_pop(L, 1);
            return type;
        }

        /// <summary>Pushes a namespace table: reading a name in it gives the type or namespace under it.</summary>
        internal void PushNamespace(IntPtr L, string ns)
        {
            LuaAPI.lua_newtable(L);
            LuaAPI.lua_pushstring(L, ns);
            LuaAPI.xlua_rawsetfield(L, -2, "__xlua_ns");
            LuaAPI.lua_newtable(L);
            SetField(L, "__index", nsIndex);
            LuaAPI.lua_setmetatable(L, -2);
        }

        int NsIndex(IntPtr L)
        {
            LuaAPI.xlua_rawgetfield(L, 1, "__xlua_ns");
            string ns = LuaAPI.lua_tostring(L, -1);
            LuaAPI.lua_pop(L, 1);
            string key = LuaAPI.lua_tostring(L, 2);
            if (key == null)
                return 0;
            string name = string.IsNullOrEmpty(ns) ? key : ns + "." + key;
            Type type = Reflection.FindType(name);
            if (type != null)
                PushClassTable(L, type);
            else if (Reflection.IsNamespace(name))
                PushNamespace(L, name);
            else
                return 0;
            LuaAPI.lua_pushvalue(L, 2);
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_rawset(L, 1);
            return 1;
        }

        int ObjIndex(IntPtr L)
        {
            object obj = SafeGetCSObj(L, 1);
            if (obj == null)
                return LuaAPI.luaL_error(L, "attempt to index a released C# object");
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                if (type != obj.GetType() && !typeMetaRefs.ContainsKey(type) && !LoadDelayWrap(L, type))
                    continue;
                PushTypeMetatable(L, type);
                int meta = LuaAPI.lua_gettop(L);
                if (PushMember(L, meta, "__xlua_methods", 2))
                    return 1;
                if (PushMember(L, meta, "__xlua_getters", 2))
                {
                    LuaAPI.lua_pushvalue(L, 1);
                    return CallAccessor(L, 1, 1);
                }
                LuaAPI.lua_settop(L, meta - 1);
            }
            return Reflection.Index(L, this, obj.GetType(), obj, 2);
        }

        int ObjNewIndex(IntPtr L)
        {
            object obj = SafeGetCSObj(L, 1);
            if (obj == null)
                return LuaAPI.luaL_error(L, "attempt to index a released C# object");
            for (Type type = obj.GetType(); type != null; type = type.BaseType)
            {
                if (type != obj.GetType() && !typeMetaRefs.ContainsKey(type) && !LoadDelayWrap(L, type))
                    continue;
                PushTypeMetatable(L, type);
                int meta = LuaAPI.lua_gettop(L);
                if (PushMember(L, meta, "__xlua_setters", 2))
                {
                    LuaAPI.lua_pushvalue(L, 1);
                    LuaAPI.lua_pushvalue(L, 3);
                    return CallAccessor(L, 2, 0);
                }
                LuaAPI.lua_settop(L, meta - 1);
            }
            return Reflection.NewIndex(L, this, obj.GetType(), obj, 2, 3);
        }

        int ClsIndex(IntPtr L)
        {
            Type type = GetClassType(L, 1);
            if (type == null)
                return 0;
            LuaAPI.lua_getmetatable(L, 1);
            if (PushMember(L, LuaAPI.lua_gettop(L), "__xlua_getters", 2))
                return CallAccessor(L, 0, 1);
            LuaAPI.lua_settop(L, 2);
            return Reflection.Index(L, this, type, null, 2);
        }

        int ClsNewIndex(IntPtr L)
        {
            Type type = GetClassType(L, 1);
            if (type == null)
                return 0;
            LuaAPI.lua_getmetatable(L, 1);
            if (PushMember(L, LuaAPI.lua_gettop(L), "__xlua_setters", 2))
            {
                LuaAPI.lua_pushvalue(L, 3);
                return CallAccessor(L, 1, 0);
            }
            LuaAPI.lua_settop(L, 3);
            return Reflection.NewIndex(L, this, type, null, 2, 3);
        }

        int ClsCall(IntPtr L)
        {
            Type type = GetClassType(L, 1);
            if (type == null)
                return LuaAPI.luaL_error(L, "attempt to construct a non C# class");
            return Reflection.Construct(L, this, type, 2);
        }

        /// <summary>Pushes meta[tableName][L[key]] and says whether it is not nil; pushes nothing when it is.</summary>
        static bool PushMember(IntPtr L, int meta, string tableName, int key)
        {
            LuaAPI.xlua_rawgetfield(L, meta, tableName);
            if (LuaAPI.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaAPI.lua_pop(L, 1);
                return false;
            }
            LuaAPI.lua_pushvalue(L, key);
            LuaAPI.lua_rawget(L, -2);
            if (LuaAPI.lua_isnil(L, -1))
            {
                LuaAPI.lua_pop(L, 2);
                return false;
            }
            LuaAPI.lua_remove(L, -2);
            return true;
        }

        /// <summary>Calls the accessor pushed below its nArgs arguments and returns its results.</summary>
        static int CallAccessor(IntPtr L, int nArgs, int nResults)
        {
            if (LuaAPI.lua_pcall(L, nArgs, nResults, 0) != 0)
                return LuaAPI.luaL_error(L, LuaAPI.lua_tostring(L, -1));
            return nResults;
        }

        // ---- wraps, bridges ----

        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            delayWraps[type] = loader;
        }

        public void AddInterfaceBridgeCreator(Type type, Func<int, LuaEnv, LuaBase> creator)
        {
            interfaceBridgeCreators[type] = creator;
        }

        /// <summary>A delegate of delegateType over the Lua function at index; the same function gives the same bridge while it lives.</summary>
        public Delegate CreateDelegateBridge(IntPtr L, Type delegateType, int index)
        {
            DelegateBridge bridge = GetBridge(L, index);
            return bridge.GetDelegate(delegateType);
        }

        internal DelegateBridge GetBridge(IntPtr L, int index)
        {
            index = LuaAPI.lua_absindex(L, index);
            LuaAPI.lua_getref(L, bridgeIdsRef);
            LuaAPI.lua_pushvalue(L, index);
            LuaAPI.lua_rawget(L, -2);
            DelegateBridge bridge = null;
            WeakReference<DelegateBridge> weak;
            if (LuaAPI.lua_type(L, -1) == LuaTypes.LUA_TNUMBER && bridges.TryGetValue(LuaAPI.xlua_tointeger(L, -1), out weak))
                weak.TryGetTarget(out bridge);
            LuaAPI.lua_pop(L, 1);
            if (bridge == null)
            {
                int id = nextBridgeId++;
                LuaAPI.lua_pushvalue(L, index);
                bridge = new DelegateBridge(LuaAPI.luaL_ref(L), luaEnv);
                bridges[id] = new WeakReference<DelegateBridge>(bridge);
                LuaAPI.lua_pushvalue(L, index);
                LuaAPI.lua_pushinteger(L, id);
                LuaAPI.lua_rawset(L, -3);
            }
            LuaAPI.lua_pop(L, 1);
            return bridge;
        }

        // ---- push ----

        public void Push(IntPtr L, object o)
        {
            PushAny(L, o);
        }

        public void PushByType<T>(IntPtr L, T o)
        {
            PushAny(L, o);
        }

        public void PushAny(IntPtr L, object o)
        {
            if (o == null)
            {
                LuaAPI.lua_pushnil(L);
                return;
            }
            switch (o)
            {
                case string s: LuaAPI.lua_pushstring(L, s); return;
                case bool b: LuaAPI.lua_pushboolean(L, b); return;
                case int i: LuaAPI.lua_pushinteger(L, i); return;
                case long l: LuaAPI.lua_pushinteger(L, l); return;
                case double d: LuaAPI.lua_pushnumber(L, d); return;
                case float f: LuaAPI.lua_pushnumber(L, f); return;
                case uint ui: LuaAPI.lua_pushinteger(L, ui); return;
                case short sh: LuaAPI.lua_pushinteger(L, sh); return;
                case ushort us: LuaAPI.lua_pushinteger(L, us); return;
                case byte by: LuaAPI.lua_pushinteger(L, by); return;
                case sbyte sb: LuaAPI.lua_pushinteger(L, sb); return;
                case char c: LuaAPI.lua_pushinteger(L, c); return;
                case ulong ul: LuaAPI.lua_pushuint64(L, ul); return;
                // A decimal reaches Lua here as a plain double, so digits beyond double precision
                // are lost, and reading it back at the decimal branch of GetObject converts from
                // that double. XLua itself keeps decimal values without this loss by packing them
                // into userdata.
                case decimal m: LuaAPI.lua_pushnumber(L, (double)m); return;
                case IntPtr p: LuaAPI.lua_pushlightuserdata(L, p); return;
                case LuaBase lb: lb.push(L); return;
                case lua_CSFunction fn: PushCSFunction(L, fn); return;
            }
            PushObject(L, o);
        }

        // ---- get ----

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        /// <summary>The value at index in its natural C# form: integer as long, number as double, table as LuaTable...</summary>
        public object GetObject(IntPtr L, int index)
        {
            return GetObject(L, index, typeof(object));
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            index = LuaAPI.lua_absindex(L, index);
            if (type.IsByRef)
                type = type.GetElementType();
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                type = underlying;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return null;
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, index);
                case LuaTypes.LUA_TNUMBER:
                    {
                        bool isInteger = LuaAPI.lua_isinteger(L, index) != 0;
                        if (type.IsEnum)
                            return Enum.ToObject(type, LuaAPI.lua_toint64(L, index));
                        if (type == typeof(object) || type == typeof(ValueType))
                            return isInteger ? (object)LuaAPI.lua_toint64(L, index) : LuaAPI.lua_tonumber(L, index);
                        if (type == typeof(string))
                            return LuaAPI.lua_tostring(L, index);
                        if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                            return Convert.ChangeType(LuaAPI.lua_tonumber(L, index), type);
                        if (type == typeof(ulong))
                            return LuaAPI.lua_touint64(L, index);
                        return Convert.ChangeType(LuaAPI.lua_toint64(L, index), type);
                    }
                case LuaTypes.LUA_TSTRING:
                    if (type == typeof(byte[]))
                        return LuaAPI.lua_tobytes(L, index);
                    if (type == typeof(char))
                        return LuaAPI.lua_tostring(L, index)[0];
                    return LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(DelegateBridgeBase).IsAssignableFrom(type))
                        return GetBridge(L, index);
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate))
                        return CreateDelegateBridge(L, type, index);
                    LuaAPI.lua_pushvalue(L, index);
                    return new LuaFunction(LuaAPI.luaL_ref(L), luaEnv);
                case LuaTypes.LUA_TTABLE:
                    {
                        Func<int, LuaEnv, LuaBase> creator;
                        if (type.IsInterface && interfaceBridgeCreators.TryGetValue(type, out creator))
                        {
                            LuaAPI.lua_pushvalue(L, index);
                            return creator(LuaAPI.luaL_ref(L), luaEnv);
                        }
                        Type cls = GetClassType(L, index);
                        if (cls != null && type.IsAssignableFrom(typeof(Type)))
                            return cls;
                        LuaAPI.lua_pushvalue(L, index);
                        return new LuaTable(LuaAPI.luaL_ref(L), luaEnv);
                    }
                case LuaTypes.LUA_TUSERDATA:
                    return SafeGetCSObj(L, index);
            }
            return null;
        }

        /// <summary>Whether the value at index converts to type (for choosing among overloads).</summary>
        public bool Assignable(IntPtr L, int index, Type type)
        {
            if (type.IsByRef)
                type = type.GetElementType();
            Type underlying = Nullable.GetUnderlyingType(type);
            bool nullable = underlying != null || !type.IsValueType;
            if (underlying != null)
                type = underlying;
            if (type == typeof(object))
                return true;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return nullable;
                case LuaTypes.LUA_TBOOLEAN:
                    return type == typeof(bool);
                case LuaTypes.LUA_TNUMBER:
                    return type.IsPrimitive && type != typeof(bool) && type != typeof(IntPtr) && type != typeof(UIntPtr) || type.IsEnum || type == typeof(decimal);
                case LuaTypes.LUA_TSTRING:
                    return type == typeof(string) || type == typeof(byte[]);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return type == typeof(IntPtr);
                case LuaTypes.LUA_TFUNCTION:
                    return typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate) || type == typeof(LuaFunction) || type == typeof(LuaBase) || typeof(DelegateBridgeBase).IsAssignableFrom(type);
                case LuaTypes.LUA_TTABLE:
                    return type == typeof(LuaTable) || type == typeof(LuaBase) || type.IsInterface && interfaceBridgeCreators.ContainsKey(type)
                        || type == typeof(Type) && GetClassType(L, index) != null;
                case LuaTypes.LUA_TUSERDATA:
                    {
                        object obj = SafeGetCSObj(L, index);
                        return obj != null && type.IsInstanceOfType(obj);
                    }
            }
            return false;
        }

        /// <summary>The values above index below up to the top, each converted to the matching entry of types (naturally past its end).</summary>
        internal object[] PopValues(IntPtr L, int below, Type[] types)
        {
            int top = LuaAPI.lua_gettop(L);
            object[] values = new object[Math.Max(0, top - below)];
            for (int i = 0; i < values.Length; i++)
                values[i] = GetObject(L, below + 1 + i, types != null && i < types.Length ? types[i] : typeof(object));
            return values;
        }
    }
}
