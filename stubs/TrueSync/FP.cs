// Stand-in for TrueSync's FP: a deterministic Q32.32 fixed-point number (raw value in a long, 32 fractional bits).
using System;

namespace TrueSync
{
    [Serializable]
    public struct FP : IEquatable<FP>, IComparable<FP>
    {
        public long _serializedValue;

        const int FRACTIONAL_PLACES = 32;
        public const long ONE = 1L << FRACTIONAL_PLACES;
        const long MAX_VALUE = long.MaxValue;
        const long MIN_VALUE = long.MinValue + 1;

        public static readonly FP MaxValue = new FP(MAX_VALUE);
        public static readonly FP MinValue = new FP(MIN_VALUE);
        public static readonly FP Zero = new FP(0);
        public static readonly FP One = new FP(ONE);
        public static readonly FP Half = new FP(ONE >> 1);

        FP(long rawValue)
        {
            _serializedValue = rawValue;
        }

        public static FP FromRaw(long rawValue)
        {
            return new FP(rawValue);
        }

        public long RawValue { get { return _serializedValue; } }

        static FP Saturate(Int128 raw)
        {
            if (raw > MAX_VALUE)
                return MaxValue;
            if (raw < MIN_VALUE)
                return MinValue;
            return new FP((long)raw);
        }

        public static implicit operator FP(int value)
        {
            return new FP((long)value << FRACTIONAL_PLACES);
        }

        public static implicit operator FP(long value)
        {
            return Saturate((Int128)value << FRACTIONAL_PLACES);
        }

        public static implicit operator FP(float value)
        {
            return FromDouble(value);
        }

        public static implicit operator FP(double value)
        {
            return FromDouble(value);
        }

        static FP FromDouble(double value)
        {
            double raw = Math.Round(value * ONE);
            if (raw >= MAX_VALUE)
                return MaxValue;
            if (raw <= MIN_VALUE)
                return MinValue;
            return new FP((long)raw);
        }

        public static explicit operator float(FP value)
        {
            return (float)((double)value._serializedValue / ONE);
        }

        public static explicit operator double(FP value)
        {
            return (double)value._serializedValue / ONE;
        }

        /// <summary>Rounds toward negative infinity, as the integer part of the raw value.</summary>
        public static explicit operator long(FP value)
        {
            return value._serializedValue >> FRACTIONAL_PLACES;
        }

        public static explicit operator int(FP value)
        {
            return (int)(value._serializedValue >> FRACTIONAL_PLACES);
        }

        public float AsFloat()
        {
            return (float)this;
        }

        public int AsInt()
        {
            return (int)this;
        }

        public static FP operator +(FP a, FP b)
        {
            return Saturate((Int128)a._serializedValue + b._serializedValue);
        }

        public static FP operator -(FP a, FP b)
        {
            return Saturate((Int128)a._serializedValue - b._serializedValue);
        }

        public static FP operator -(FP a)
        {
            return a._serializedValue == long.MinValue ? MaxValue : new FP(-a._serializedValue);
        }

        public static FP operator *(FP a, FP b)
        {
            return Saturate(((Int128)a._serializedValue * b._serializedValue) >> FRACTIONAL_PLACES);
        }

        public static FP operator /(FP a, FP b)
        {
            if (b._serializedValue == 0)
                throw new DivideByZeroException();
            return Saturate(((Int128)a._serializedValue << FRACTIONAL_PLACES) / b._serializedValue);
        }

        public static FP operator %(FP a, FP b)
        {
            if (b._serializedValue == 0)
                throw new DivideByZeroException();
            return new FP(a._serializedValue % b._serializedValue);
        }

        public static bool operator ==(FP a, FP b) { return a._serializedValue == b._serializedValue; }
        public static bool operator !=(FP a, FP b) { return a._serializedValue != b._serializedValue; }
        public static bool operator <(FP a, FP b) { return a._serializedValue < b._serializedValue; }
        public static bool operator >(FP a, FP b) { return a._serializedValue > b._serializedValue; }
        public static bool operator <=(FP a, FP b) { return a._serializedValue <= b._serializedValue; }
        public static bool operator >=(FP a, FP b) { return a._serializedValue >= b._serializedValue; }

        public static FP Abs(FP value)
        {
            return value._serializedValue < 0 ? -value : value;
        }

        public static FP Floor(FP value)
        {
            return new FP(value._serializedValue & ~(ONE - 1));
        }

        public static FP Ceiling(FP value)
        {
            return (value._serializedValue & (ONE - 1)) != 0 ? Floor(value) + One : value;
        }

        /// <summary>Square root by integer bisection of the raw value, exact to the last fractional bit.</summary>
        public static FP Sqrt(FP value)
        {
            if (value._serializedValue < 0)
                throw new ArgumentOutOfRangeException("value", "Square root of a negative number.");
            UInt128 n = (UInt128)(ulong)value._serializedValue << FRACTIONAL_PLACES;
            UInt128 lo = 0, hi = (UInt128)1 << 64;
            while (lo < hi)
            {
                UInt128 mid = (lo + hi + 1) >> 1;
                if (mid * mid <= n)
                    lo = mid;
                else
                    hi = mid - 1;
            }
            return new FP((long)(ulong)lo);
        }

        public bool Equals(FP other)
        {
            return _serializedValue == other._serializedValue;
        }

        public override bool Equals(object obj)
        {
            return obj is FP && ((FP)obj)._serializedValue == _serializedValue;
        }

        public override int GetHashCode()
        {
            return _serializedValue.GetHashCode();
        }

        public int CompareTo(FP other)
        {
            return _serializedValue.CompareTo(other._serializedValue);
        }

        public override string ToString()
        {
            return ((double)this).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
