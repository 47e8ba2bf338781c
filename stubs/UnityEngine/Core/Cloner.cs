// Stand-in for the engine's Instantiate: copies a GameObject tree (or an asset) and its serialized fields, as Unity copies them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null) return CloneAsset(original);

            var map = new Dictionary<Object, Object>();
            GameObject copy;
            Lifecycle.s_suspended++;
            try
            {
                copy = CloneTree(sourceGo, map);
                copy.name = sourceGo.name + "(Clone)";
                foreach (var pair in map)
                    if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, map);
                if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            }
            finally { Lifecycle.s_suspended--; }
            if (copy.activeInHierarchy) Lifecycle.Activate(copy);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.m_transform.GetType());
            map[source] = go;
            map[source.m_transform] = go.m_transform;
            go.m_activeSelf = source.m_activeSelf;
            go.layer = source.layer;
            go.tag = source.tag;
            go.m_placeholder = source.m_placeholder;
            go.m_transform.CopyFrom(source.m_transform);
            foreach (Component c in source.m_components)
            {
                if (c is Transform) continue;
                var created = (Component)Activator.CreateInstance(c.GetType(), true);
                created.m_gameObject = go;
                go.m_components.Add(created);
                if (c is Behaviour b) ((Behaviour)created).m_enabled = b.m_enabled;
                map[c] = created;
            }
            foreach (Transform child in source.m_transform.m_children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(childCopy.m_transform);
            }
            return go;
        }

        static Object CloneAsset(Object original)
        {
            // a material copies its shader and values, as Unity's copy does
            if (original is Material material) return new Material(material) { name = material.name + "(Clone)" };
            var copy = (Object)Activator.CreateInstance(original.GetType(), true);
            CopyFields(original, copy, new Dictionary<Object, Object>());
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Fields Unity serializes: public or [SerializeField], not static, readonly or [NonSerialized].
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false))
                        yield return f;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                if (TryCopy(f.GetValue(from), f.FieldType, map, depth, out object value)) f.SetValue(to, value);
        }

        static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = value;
            // Past depth 7 a value is not copied and keeps the new object's default, whereas
            // Unity's serializer goes ten levels deep.
            if (typeof(Delegate).IsAssignableFrom(type) || depth > 7) return false;
            if (value == null) return !type.IsValueType;
            if (value is Object o) { copy = map.TryGetValue(o, out Object mapped) ? mapped : o; return true; }
            if (type.IsValueType || value is string) return true;
            if (value is Array array)
            {
                Type element = type.GetElementType() ?? typeof(object);
                var result = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                    if (TryCopy(array.GetValue(i), element, map, depth + 1, out object e)) result.SetValue(e, i);
                copy = result;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                var result = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                    result.Add(TryCopy(item, element, map, depth + 1, out object e) ? e : null);
                copy = result;
                return true;
            }
            // The copy takes the value's own runtime type, whereas Unity serializes by the field's
            // declared type, so there a derived value comes back as the base type.
            Type actual = value.GetType();
            if (actual.IsDefined(typeof(SerializableAttribute), false) && !actual.IsAbstract && actual.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                copy = Activator.CreateInstance(actual, true);
                CopyFields(value, copy, map, depth + 1);
                return true;
            }
            return false;
        }
    }
}
