// Stand-in for the zstring library (GameFramework.zstring), a string type for building text inside
// a using (zstring.Block()) scope. Here a zstring holds an ordinary .NET string; Intern() gives the
// interned string that outlives the block.
using System;

namespace GameFramework
{
    public sealed class zstring
    {
        readonly string m_value;

        zstring(string value) { m_value = value ?? string.Empty; }

        /// <summary>Opens a scope for temporary zstrings; disposing it ends the scope.</summary>
        public static IDisposable Block() { return new zstring_block(); }

        public static zstring Format(zstring format, zstring arg0) { return new zstring(string.Format(format, arg0.m_value)); }
        public static zstring Format(zstring format, zstring arg0, zstring arg1) { return new zstring(string.Format(format, arg0.m_value, arg1.m_value)); }
        public static zstring Format(zstring format, zstring arg0, zstring arg1, zstring arg2) { return new zstring(string.Format(format, arg0.m_value, arg1.m_value, arg2.m_value)); }

        public static zstring Concat(params zstring[] values)
        {
            string[] parts = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
                parts[i] = values[i] == null ? string.Empty : values[i].m_value;
            return new zstring(string.Concat(parts));
        }

        /// <summary>The text as an interned string, kept after the block ends.</summary>
        public string Intern() { return string.Intern(m_value); }

        public static implicit operator zstring(string value) { return new zstring(value); }
        public static implicit operator zstring(int value) { return new zstring(value.ToString()); }
        public static implicit operator zstring(long value) { return new zstring(value.ToString()); }
        public static implicit operator zstring(float value) { return new zstring(value.ToString()); }
        public static implicit operator string(zstring value) { return value == null ? null : value.m_value; }

        public static bool operator ==(zstring a, zstring b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return a.m_value == b.m_value;
        }
        public static bool operator !=(zstring a, zstring b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is zstring z && z.m_value == m_value; }
        public override int GetHashCode() { return m_value.GetHashCode(); }
        public override string ToString() { return m_value; }

        sealed class zstring_block : IDisposable
        {
            public void Dispose() { }
        }
    }
}
