// Stand-in for UnityEngine.TextAsset and ScriptableObject: a text or binary asset read from a file on this machine, and data assets.
using System;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_bytes = bytes; }

        public byte[] bytes { get { return m_bytes; } }
        public string text { get { return Encoding.UTF8.GetString(m_bytes); } }
        public override string ToString() { return text; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        /// <summary>Creates the asset with Unity's blank serialized data (empty lists, new serializable classes), then sends it Awake and OnEnable.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Placeholder.Fill(so);
            foreach (string message in new[] { "Awake", "OnEnable" })
            {
                MethodInfo m = null;
                for (Type t = type; m == null && t != typeof(ScriptableObject); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                try { m?.Invoke(so, null); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            }
            return so;
        }
    }
}
