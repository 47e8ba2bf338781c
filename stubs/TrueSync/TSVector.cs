// Stand-in for TrueSync's TSVector and TSVector2: vectors of FP for deterministic positions and directions.
using System;

namespace TrueSync
{
    [Serializable]
    public struct TSVector : IEquatable<TSVector>
    {
        public FP x;
        public FP y;
        public FP z;

        public static readonly TSVector zero = new TSVector(0, 0, 0);

        public TSVector(FP x, FP y, FP z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void Set(FP x, FP y, FP z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public FP sqrMagnitude { get { return x * x + y * y + z * z; } }
        public FP magnitude { get { return FP.Sqrt(sqrMagnitude); } }
        public TSVector normalized { get { return Normalize(this); } }

        public static TSVector Normalize(TSVector value)
        {
            FP length = value.magnitude;
            if (length == FP.Zero)
                return zero;
            return new TSVector(value.x / length, value.y / length, value.z / length);
        }

        public static FP Distance(TSVector a, TSVector b)
        {
            return (a - b).magnitude;
        }

        /// <summary>Straight line from a to b; t is clamped to 0..1.</summary>
        public static TSVector Lerp(TSVector a, TSVector b, FP t)
        {
            t = TSMath.Clamp(t, FP.Zero, FP.One);
            return a + (b - a) * t;
        }

        public TSVector2 ToTSVector2()
        {
            return new TSVector2(x, z);
        }

        public static TSVector operator +(TSVector a, TSVector b) { return new TSVector(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static TSVector operator -(TSVector a, TSVector b) { return new TSVector(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static TSVector operator -(TSVector a) { return new TSVector(-a.x, -a.y, -a.z); }
        public static TSVector operator *(TSVector a, FP s) { return new TSVector(a.x * s, a.y * s, a.z * s); }
        public static TSVector operator *(FP s, TSVector a) { return new TSVector(a.x * s, a.y * s, a.z * s); }
        public static TSVector operator /(TSVector a, FP s) { return new TSVector(a.x / s, a.y / s, a.z / s); }
        public static bool operator ==(TSVector a, TSVector b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(TSVector a, TSVector b) { return !(a == b); }

        public bool Equals(TSVector other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is TSVector && this == (TSVector)obj;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    /// <summary>A point on the battle ground: x across, y along (the 3D z).</summary>
    [Serializable]
    public struct TSVector2 : IEquatable<TSVector2>
    {
        public FP x;
        public FP y;

        public static readonly TSVector2 zero = new TSVector2(0, 0);

        public TSVector2(FP x, FP y)
        {
            this.x = x;
            this.y = y;
        }

        public void Set(FP x, FP y)
        {
            this.x = x;
            this.y = y;
        }

        public FP sqrMagnitude { get { return x * x + y * y; } }
        public FP magnitude { get { return FP.Sqrt(sqrMagnitude); } }
        public TSVector2 normalized { get { return Normalize(this); } }

        public static TSVector2 Normalize(TSVector2 value)
        {
            FP length = value.magnitude;
            if (length == FP.Zero)
                return zero;
            return new TSVector2(value.x / length, value.y / length);
        }

        public static FP Distance(TSVector2 a, TSVector2 b)
        {
            return (a - b).magnitude;
        }

        public static TSVector2 operator +(TSVector2 a, TSVector2 b) { return new TSVector2(a.x + b.x, a.y + b.y); }
        public static TSVector2 operator -(TSVector2 a, TSVector2 b) { return new TSVector2(a.x - b.x, a.y - b.y); }
        public static TSVector2 operator -(TSVector2 a) { return new TSVector2(-a.x, -a.y); }
        public static TSVector2 operator *(TSVector2 a, FP s) { return new TSVector2(a.x * s, a.y * s); }
        public static TSVector2 operator *(FP s, TSVector2 a) { return new TSVector2(a.x * s, a.y * s); }
        public static TSVector2 operator /(TSVector2 a, FP s) { return new TSVector2(a.x / s, a.y / s); }
        public static bool operator ==(TSVector2 a, TSVector2 b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(TSVector2 a, TSVector2 b) { return !(a == b); }

        public bool Equals(TSVector2 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is TSVector2 && this == (TSVector2)obj;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ (y.GetHashCode() << 2);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }
}
