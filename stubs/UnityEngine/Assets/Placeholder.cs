// Stand-in for the engine's prefabs and art, which are not here: an asset loaded by name is a blank placeholder. A placeholder GameObject
// carries any component asked of it, with that component's serialized GameObject/Component fields (and arrays and lists of them) filled
// with blank child objects, so that a window or view can open and show its data; a toggle's group stays unassigned, as its prefab's values
// name the group its toggles share. Its renderers draw with a blank material, and a loaded
// settings asset's links to prefabs are blank placeholder prefabs.
// A prefab's file in its bundle may hold the values its inspector gives the component asked of it: JSON, its serialized fields by name, as
// in {"selfHeroBloodBarUI": {"bar_type": "HERO_BLOOD"}} (enums by name or number); a field that links a component is filled in that
// blank child ({"heroIconItem": {"index": 2}}), a list of them gets one blank child an element ([{"index": 0}, {"index": 1}]); a field linking an
// object gives the components it carries by class name ({"goCity": {"GUIMonoMiniCity": {…}}}), and null leaves a link unassigned;
// a linked object that sits under another object the same script links names that field ({"getBtn": {"m_Father": "haveBuyGo"}}), one under
// an enclosing object's names its path of fields from the component ({"parentGo": {"m_Father": "upgradeInfo.parentGo"}}: blank children bear
// their field's name, so siblings may share it), and a list's row names it in its element ([{"m_Father": "parentGo", "icon": {…}}]).
// An object of the prefab that no field links is named under "m_Children": a blank child of that name carrying its script's component
// ("m_Script": class name) with its values ({"m_Children": {"ScrollView": {"m_Script": "SLGGame.EnhanceScrollView", "width": 400}}}),
// under the object whose values name it: the root, or a linked component ({"monoPushItem": {"m_Children": {…}}}), so a row template's
// copies each have their own.
// A field linking another object of the prefab names it by its path from the prefab's root ({"itemTog": {"m_Group": "itemGroup"}}).
// A component's values may give its object's local position ("m_LocalPosition": {"x": -400, "y": 0, "z": 0}) and the other components
// the object carries, each with its values ("m_Components": [{"m_Script": "DG.Tweening.DOTweenAnimation", "id": "1"}, …]).
// An object the prefab holds inactive says so ({"goMoreInfo": {"m_IsActive": false}}).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Placeholder
    {
        /// <summary>How many blank children fill an array or list field.</summary>
        internal const int ListLength = 8;
        // The component types being filled: a field of one of them (a link back to an owner) stays empty.
        static readonly HashSet<Type> s_filling = new HashSet<Type>();
        // How deep in serializable classes the filling is (Unity's serializer stops at 7 levels too).
        static int s_nesting;

        /// <summary>A blank asset of the type asked for, named after its path's last part; null for a type that can't be blank.</summary>
        internal static Object Make(string path, Type type)
        {
            string name = path.Replace('\\', '/');
            name = name.Substring(name.LastIndexOf('/') + 1);
            int dot = name.LastIndexOf('.');
            if (dot > 0) name = name.Substring(0, dot);
            if (type == null || type == typeof(Object) || type == typeof(GameObject))
                return new GameObject(name, true) { m_placeholder = true };
            if (typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, true) { m_placeholder = true };
                return go.GetComponent(type);
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                ScriptableObject so = ScriptableObject.CreateInstance(type);
                so.name = name;
                FillPrefabLinks(so);
                return so;
            }
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(0, 0) { name = name }, new Rect(), new Vector2(0.5f, 0.5f));
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(0, 0) { name = name };
            if (type == typeof(Material)) return new Material(Shader.Find(name)) { name = name };
            if (type == typeof(Shader)) return Shader.Find(name);
            if (type == typeof(Font)) return new Font(name);
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }

        /// <summary>Adds the component a placeholder is asked for, filling its serialized fields before it wakes.</summary>
        internal static Component Carry(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type.ContainsGenericParameters) return null;
            if (!s_filling.Add(type)) return null;
            Component c;
            Lifecycle.s_suspended++;
            try
            {
                c = go.AddComponent(type);
                if (c != null) Fill(c);
                // a prefab's renderer draws with its material: here a blank one
                if (c is Renderer r && r.sharedMaterial == null) r.sharedMaterial = new Material(Shader.Find(type.Name));
            }
            finally { Lifecycle.s_suspended--; s_filling.Remove(type); }
            if (c != null && go.activeInHierarchy) Lifecycle.Activate(go);
            return c;
        }

        internal static void Fill(object target, Component owner = null)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(target.GetType()))
            {
                if (f.GetValue(target) != null && !(f.GetValue(target) is Object o && !o)) continue;
                object value = Blank(owner ?? target as Component, f.Name, f.FieldType);
                if (value != null) f.SetValue(target, value);
            }
        }

        /// <summary>A loaded settings asset's links to prefabs (its GameObject and component fields its data leaves empty) are blank placeholder prefabs.</summary>
        internal static void FillPrefabLinks(ScriptableObject so)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(so.GetType()))
                if (IsSceneObject(f.FieldType) && !(f.GetValue(so) is Object o && o)) f.SetValue(so, Make(f.Name, f.FieldType));
        }

        // What Unity's serializer would hand a field with no data: blank objects for references, empty collections, new serializable classes.
        static object Blank(Component owner, string name, Type type)
        {
            if (type == typeof(string)) return "";
            // a toggle's group is the one its prefab's toggles share, which only the prefab's values name: a blank group of its own,
            // that no toggle may leave off, would turn the toggle back on (and call its listeners) each time it is turned off
            if (owner is UI.Toggle && type == typeof(UI.ToggleGroup)) return null;
            if (IsSceneObject(type)) return owner != null ? Child(owner, name, type) : null;
            // An engine component's own asset (an animator's controller) is blank too.
            if (owner != null && !(owner is MonoBehaviour) && typeof(Object).IsAssignableFrom(type)) return Make(name, type);
            if (type.IsArray)
            {
                Type element = type.GetElementType();
                int n = owner != null && IsSceneObject(element) ? ListLength : 0;
                Array array = Array.CreateInstance(element, n);
                for (int i = 0; i < n; i++) array.SetValue(Child(owner, name + i, element), i);
                return array;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                if (owner != null && IsSceneObject(element))
                    for (int i = 0; i < ListLength; i++) list.Add(Child(owner, name + i, element));
                return list;
            }
            if (type.IsClass && !type.IsAbstract && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
                && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object nested = Activator.CreateInstance(type, true);
                // a serializable class's fields are its owner component's: their blank objects are the owner's children
                if (owner != null && s_nesting < 7)
                {
                    s_nesting++;
                    try { Fill(nested, owner); } finally { s_nesting--; }
                }
                return nested;
            }
            return null;
        }

        /// <summary>A placeholder prefab's component takes the inspector values its file's JSON gives.</summary>
        internal static void Apply(string json, Component prefab)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                Apply(doc.RootElement, prefab, prefab);
        }

        /// <summary>Sets the fields of target (of owner, or owner itself) that values names.</summary>
        static void Apply(JsonElement values, object target, Component owner)
        {
            foreach (JsonProperty p in values.EnumerateObject())
            {
                FieldInfo f = null;
                foreach (FieldInfo s in Cloner.SerializedFields(target.GetType()))
                    if (s.Name == p.Name) f = s;
                if (f == null && p.Name == "m_Children" && target == owner && p.Value.ValueKind == JsonValueKind.Object)
                    foreach (JsonProperty child in p.Value.EnumerateObject())
                    {
                        if (Script(child.Value) is Type type && Child(owner, child.Name, type) is Component c) Apply(child.Value, c, c);
                    }
                // the component's object's own place, and the other components it carries (two of one class among them)
                if (f == null && p.Name == "m_LocalPosition" && target == owner)
                    owner.transform.localPosition = JsonUtility.FromJson<Vector3>(p.Value.GetRawText());
                if (f == null && p.Name == "m_Components" && target == owner && p.Value.ValueKind == JsonValueKind.Array)
                    foreach (JsonElement carried in p.Value.EnumerateArray())
                        if (Script(carried) is Type type && Carry(owner.gameObject, type) is Component c) Apply(carried, c, c);
                if (f == null) continue;
                object current = f.GetValue(target);
                if (Father(p.Value, target, owner) is Transform parent)
                    // the linked object sits under another object the same script (or an enclosing one) links
                    TransformOf(current)?.SetParent(parent, false);
                Activate(p.Value, current);
                Type element = f.FieldType.IsArray ? f.FieldType.GetElementType()
                    : f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) ? f.FieldType.GetGenericArguments()[0] : null;
                if (current is Component linked && p.Value.ValueKind == JsonValueKind.Object)
                    Apply(p.Value, linked, linked);
                else if (current is GameObject carrier && p.Value.ValueKind == JsonValueKind.Object)
                {
                    // a linked object's components, by class name
                    foreach (JsonProperty c in p.Value.EnumerateObject())
                        if (ComponentType(c.Name, target.GetType()) is Type t && carrier.GetComponent(t) is Component carried && c.Value.ValueKind == JsonValueKind.Object)
                            Apply(c.Value, carried, carried);
                }
                else if (IsSceneObject(f.FieldType) && p.Value.ValueKind == JsonValueKind.String)
                {
                    // a link to another object of the prefab, by its path from the prefab's root (a field's blank child bears the field's name)
                    Transform found = owner.transform.root.Find(p.Value.GetString());
                    if (current is Component gone && gone.gameObject != found?.gameObject) Object.DestroyImmediate(gone.gameObject);
                    f.SetValue(target, found == null ? null : f.FieldType == typeof(GameObject) ? found.gameObject : (object)found.GetComponent(f.FieldType));
                }
                else if (IsSceneObject(f.FieldType) && p.Value.ValueKind == JsonValueKind.Null)
                {
                    // a link the inspector leaves unassigned
                    if (current is Component c) Object.DestroyImmediate(c.gameObject);
                    else if (current is GameObject g) Object.DestroyImmediate(g);
                    f.SetValue(target, null);
                }
                else if (element != null && IsSceneObject(element) && p.Value.ValueKind == JsonValueKind.Array)
                {
                    // the prefab's list: as many children as it has elements
                    IList old = (IList)current ?? new object[0];
                    int n = p.Value.GetArrayLength();
                    IList list = f.FieldType.IsArray ? (IList)Array.CreateInstance(element, n) : (IList)Activator.CreateInstance(f.FieldType);
                    for (int i = 0; i < n; i++)
                    {
                        object item = i < old.Count ? old[i] : Child(owner, p.Name + i, element);
                        if (f.FieldType.IsArray) list[i] = item; else list.Add(item);
                        if (item is Component c && p.Value[i].ValueKind == JsonValueKind.Object) Apply(p.Value[i], c, c);
                        if (Father(p.Value[i], target, owner) is Transform row) TransformOf(item)?.SetParent(row, false);
                        Activate(p.Value[i], item);
                    }
                    for (int i = n; i < old.Count; i++)
                        if (old[i] is Component c) Object.DestroyImmediate(c.gameObject);
                        else if (old[i] is GameObject g) Object.DestroyImmediate(g);
                    f.SetValue(target, list);
                }
                else if (current != null && !(current is Object) && !(current is string) && !(current is IEnumerable) && !f.FieldType.IsValueType
                    && p.Value.ValueKind == JsonValueKind.Object)
                    Apply(p.Value, current, owner);
                else if (!IsSceneObject(f.FieldType))
                {
                    JsonUtility.FromJsonOverwrite("{" + JsonSerializer.Serialize(p.Name) + ":" + p.Value.GetRawText() + "}", target);
                    // a list of serializable classes: each element's links are blank children of the owner, as a new one's are
                    if (element != null && !element.IsValueType && element != typeof(string) && f.GetValue(target) is IList items)
                        foreach (object item in items)
                            if (item != null) Fill(item, owner);
                }
            }
        }

        /// <summary>The component class its values' "m_Script" names; null for none.</summary>
        static Type Script(JsonElement values)
        {
            string script = values.TryGetProperty("m_Script", out JsonElement s) ? s.GetString() : null;
            Type type = script == null ? null : AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(script)).FirstOrDefault(t => t != null);
            return type != null && typeof(Component).IsAssignableFrom(type) ? type : null;
        }

        /// <summary>The object values' "m_Father" names: a field of target, else a path of fields from owner ("upgradeInfo.parentGo").</summary>
        static Transform Father(JsonElement values, object target, Component owner)
        {
            if (values.ValueKind != JsonValueKind.Object || !values.TryGetProperty("m_Father", out JsonElement father)) return null;
            foreach (object from in new[] { target, owner })
            {
                object found = from;
                foreach (string name in father.GetString().Split('.'))
                    found = found == null ? null : Cloner.SerializedFields(found.GetType()).FirstOrDefault(s => s.Name == name)?.GetValue(found);
                if (TransformOf(found) is Transform parent) return parent;
            }
            return null;
        }

        /// <summary>An object the prefab holds inactive (or active) names it in its values ({"goMoreInfo": {"m_IsActive": false}}).</summary>
        static void Activate(JsonElement values, object linked)
        {
            if (values.ValueKind == JsonValueKind.Object && values.TryGetProperty("m_IsActive", out JsonElement active))
                (linked is Component c ? c.gameObject : linked as GameObject)?.SetActive(active.GetBoolean());
        }

        /// <summary>The component class of that name (in the owner's assembly or the engine's).</summary>
        static Type ComponentType(string name, Type owner)
        {
            foreach (Assembly a in new[] { owner.Assembly, typeof(Component).Assembly })
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }

        static bool IsSceneObject(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        static Transform TransformOf(object o) { return o is GameObject g ? g.transform : o is Component c ? c.transform : null; }

        static object Child(Component owner, string name, Type type)
        {
            GameObject parent = owner.gameObject;
            var child = parent.transform is RectTransform ? new GameObject(name, parent.m_isAsset, typeof(RectTransform)) : new GameObject(name, parent.m_isAsset);
            child.m_placeholder = true;
            child.m_transform.m_parent = parent.m_transform;
            parent.m_transform.m_children.Add(child.m_transform);
            if (type == typeof(GameObject)) return child;
            if (type == typeof(Transform)) return child.transform;
            return child.GetComponent(type);
        }
    }
}
