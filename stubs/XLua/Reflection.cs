// Stand-in for XLua's reflection path: the members of a type that has no generated wrap (or that
// its wrap leaves out) are found, read, set and called through System.Reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    internal static class Reflection
    {
        const BindingFlags InstanceFlags = BindingFlags.Public | BindingFlags.Instance;
        const BindingFlags StaticFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static HashSet<string> namespaces;
        static int assemblyCount;
        static readonly Dictionary<(Type, string, bool), lua_CSFunction> methodCallers = new Dictionary<(Type, string, bool), lua_CSFunction>();

        public static Type FindType(string name)
        {
            lock (types)
            {
                Type type;
                if (types.TryGetValue(name, out type) && type != null)
                    return type;
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(name, false);
                    if (type != null)
                        break;
                }
                types[name] = type;
                return type;
            }
        }

        public static bool IsNamespace(string name)
        {
            lock (types)
            {
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                if (namespaces == null || assemblies.Length != assemblyCount)
                {
                    namespaces = new HashSet<string>();
                    assemblyCount = assemblies.Length;
                    foreach (Assembly assembly in assemblies)
                    {
                        Type[] all;
                        try
                        {
                            all = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            all = e.Types;
                        }
                        foreach (Type t in all)
                        {
                            for (string ns = t == null ? null : t.Namespace; !string.IsNullOrEmpty(ns); ns = ns.Contains(".") ? ns.Substring(0, ns.LastIndexOf('.')) : null)
                                if (!namespaces.Add(ns))
                                    break;
                        }
                    }
                }
                return namespaces.Contains(name);
            }
        }

        /// <summary>Pushes member key of obj (or of type's statics when obj is null): a field or property value, a method, a nested class.</summary>
        public static int Index(IntPtr L, ObjectTranslator translator, Type type, object obj, int key)
        {
            string name = LuaAPI.lua_tostring(L, key);
            bool isStatic = obj == null;
            if (name == null)
                return 0;
            MemberInfo[] members = type.GetMember(name, isStatic ? StaticFlags : InstanceFlags);
            foreach (MemberInfo member in members)
            {
                FieldInfo field = member as FieldInfo;
                if (field != null)
                {
                    translator.PushAny(L, field.GetValue(obj));
                    return 1;
                }
                PropertyInfo property = member as PropertyInfo;
                if (property != null && property.GetIndexParameters().Length == 0 && property.CanRead)
                {
                    translator.PushAny(L, property.GetValue(obj));
                    return 1;
                }
                if (member is MethodInfo)
                {
                    translator.PushCSFunction(L, MethodCaller(type, name, isStatic));
                    if (isStatic)
                    {
                        LuaAPI.lua_pushvalue(L, key);
                        LuaAPI.lua_pushvalue(L, -2);
                        LuaAPI.lua_rawset(L, 1);
                    }
                    return 1;
                }
            }
            if (!isStatic)
            {
                MethodBase[] extensions = ExtensionMethods(type, name);
                if (extensions.Length > 0)
                {
                    translator.PushCSFunction(L, ExtensionCaller(type, name, extensions));
                    return 1;
                }
            }
            if (isStatic)
            {
                Type nested = type.GetNestedType(name);
                if (nested != null)
                {
                    translator.PushClassTable(L, nested);
                    return 1;
                }
            }
            return 0;
        }

        public static int NewIndex(IntPtr L, ObjectTranslator translator, Type type, object obj, int key, int value)
        {
            string name = LuaAPI.lua_tostring(L, key);
            if (name != null)
            {
                foreach (MemberInfo member in type.GetMember(name, obj == null ? StaticFlags : InstanceFlags))
                {
                    FieldInfo field = member as FieldInfo;
                    if (field != null && !field.IsInitOnly && !field.IsLiteral)
                    {
                        field.SetValue(obj, translator.GetObject(L, value, field.FieldType));
                        return 0;
                    }
                    PropertyInfo property = member as PropertyInfo;
                    if (property != null && property.CanWrite && property.GetIndexParameters().Length == 0)
                    {
                        property.SetValue(obj, translator.GetObject(L, value, property.PropertyType));
                        return 0;
                    }
                }
            }
            return LuaAPI.luaL_error(L, "can not set " + type + "." + name + ", no such field or property");
        }

        public static int Construct(IntPtr L, ObjectTranslator translator, Type type, int firstArg)
        {
            if (type.IsValueType && LuaAPI.lua_gettop(L) < firstArg)
            {
                translator.PushAny(L, Activator.CreateInstance(type));
                return 1;
            }
            return CallMethods(L, translator, type.GetConstructors(), null, firstArg);
        }

        static lua_CSFunction MethodCaller(Type type, string name, bool isStatic)
        {
            lock (methodCallers)
            {
                lua_CSFunction caller;
                if (methodCallers.TryGetValue((type, name, isStatic), out caller))
                    return caller;
                List<MethodBase> methods = new List<MethodBase>();
                foreach (MemberInfo member in type.GetMember(name, MemberTypes.Method, isStatic ? StaticFlags : InstanceFlags))
                    if (!((MethodInfo)member).ContainsGenericParameters)
                        methods.Add((MethodBase)member);
                MethodBase[] candidates = methods.ToArray();
                caller = L =>
                {
                    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    if (isStatic)
                        return CallMethods(L, translator, candidates, null, 1);
                    object target = translator.SafeGetCSObj(L, 1);
                    if (target == null || !type.IsInstanceOfType(target))
                        return LuaAPI.luaL_error(L, "invalid target for " + type + "." + name + " (call it with ':')");
                    return CallMethods(L, translator, candidates, target, 2);
                };
                methodCallers[(type, name, isStatic)] = caller;
                return caller;
            }
        }

        static List<MethodInfo> extensionMethods;

        /// <summary>The extension methods named name for type, from the static classes marked for Lua ([LuaCallCSharp], [ReflectionUse]).</summary>
        static MethodBase[] ExtensionMethods(Type type, string name)
        {
            lock (methodCallers)
            {
                if (extensionMethods == null)
                {
                    extensionMethods = new List<MethodInfo>();
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (assembly.IsDynamic)
                            continue;
                        Type[] all;
                        try
                        {
                            all = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            all = e.Types;
                        }
                        foreach (Type t in all)
                        {
                            if (t == null || !t.IsAbstract || !t.IsSealed || !(t.IsDefined(typeof(LuaCallCSharpAttribute), false) || t.IsDefined(typeof(ReflectionUseAttribute), false)))
                                continue;
                            foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                                if (m.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false))
                                    extensionMethods.Add(m);
                        }
                    }
                }
                List<MethodBase> found = new List<MethodBase>();
                foreach (MethodInfo m in extensionMethods)
                    if (m.Name == name && !m.ContainsGenericParameters && m.GetParameters()[0].ParameterType.IsAssignableFrom(type))
                        found.Add(m);
                return found.ToArray();
            }
        }

        /// <summary>obj:Method(...) for an extension method: the object is its first argument.</summary>
        static lua_CSFunction ExtensionCaller(Type type, string name, MethodBase[] extensions)
        {
            lock (methodCallers)
            {
                lua_CSFunction caller;
                if (!methodCallers.TryGetValue((type, "this." + name, false), out caller))
                {
                    caller = L => CallMethods(L, ObjectTranslatorPool.Instance.Find(L), extensions, null, 1);
                    methodCallers[(type, "this." + name, false)] = caller;
                }
                return caller;
            }
        }

        static bool IsOut(ParameterInfo p)
        {
            return p.IsOut && !p.IsIn && p.ParameterType.IsByRef;
        }

        static bool IsParams(ParameterInfo[] ps, int i)
        {
            return i == ps.Length - 1 && ps[i].ParameterType.IsArray && ps[i].IsDefined(typeof(ParamArrayAttribute), false);
        }

        static bool Match(IntPtr L, ObjectTranslator translator, ParameterInfo[] ps, int firstArg, int top)
        {
            int arg = firstArg;
            for (int i = 0; i < ps.Length; i++)
            {
                if (IsOut(ps[i]))
                    continue;
                if (IsParams(ps, i))
                {
                    for (; arg <= top; arg++)
                        if (!translator.Assignable(L, arg, ps[i].ParameterType.GetElementType()))
                            return false;
                    return true;
                }
                if (arg > top)
                {
                    if (!ps[i].IsOptional)
                        return false;
                    continue;
                }
                if (!translator.Assignable(L, arg, ps[i].ParameterType))
                    return false;
                arg++;
            }
            return arg > top;
        }

        /// <summary>Calls the first candidate whose parameters take the Lua arguments from firstArg on; pushes its result, then its ref and out values.</summary>
        public static int CallMethods(IntPtr L, ObjectTranslator translator, MethodBase[] candidates, object target, int firstArg)
        {
            int top = LuaAPI.lua_gettop(L);
            foreach (MethodBase method in candidates)
            {
                ParameterInfo[] ps = method.GetParameters();
                if (!Match(L, translator, ps, firstArg, top))
                    continue;
                object[] args = new object[ps.Length];
                int arg = firstArg;
                for (int i = 0; i < ps.Length; i++)
                {
                    if (IsOut(ps[i]))
                        continue;
                    if (IsParams(ps, i))
                    {
                        Type element = ps[i].ParameterType.GetElementType();
                        Array rest = Array.CreateInstance(element, Math.Max(0, top - arg + 1));
                        for (int j = 0; arg <= top; j++, arg++)
                            rest.SetValue(translator.GetObject(L, arg, element), j);
                        args[i] = rest;
                    }
                    else if (arg > top)
                        args[i] = ps[i].DefaultValue;
                    else
                        args[i] = translator.GetObject(L, arg++, ps[i].ParameterType);
                }
                object result;
                ConstructorInfo ctor = method as ConstructorInfo;
                if (ctor != null)
                    result = ctor.Invoke(args);
                else
                    result = method.Invoke(target, args);
                int count = 0;
                if (ctor != null || ((MethodInfo)method).ReturnType != typeof(void))
                {
                    translator.PushAny(L, result);
                    count++;
                }
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType.IsByRef)
                    {
                        translator.PushAny(L, args[i]);
                        count++;
                    }
                }
                return count;
            }
            string name = candidates.Length > 0 ? candidates[0].DeclaringType + "." + candidates[0].Name : "method";
            return LuaAPI.luaL_error(L, "invalid arguments to " + name);
        }
    }
}
