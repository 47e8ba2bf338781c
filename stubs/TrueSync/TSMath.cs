// Stand-in for TrueSync's TSMath: fixed-point helpers (min, max, clamp, power) computed on FP alone, so every peer gets the same bits.
namespace TrueSync
{
    public static class TSMath
    {
        public static FP Min(FP a, FP b)
        {
            return a < b ? a : b;
        }

        public static FP Max(FP a, FP b)
        {
            return a > b ? a : b;
        }

        public static FP Clamp(FP value, FP min, FP max)
        {
            if (value < min)
                return min;
            return value > max ? max : value;
        }

        public static FP Abs(FP value)
        {
            return FP.Abs(value);
        }

        public static FP Sqrt(FP value)
        {
            return FP.Sqrt(value);
        }

        /// <summary>x to the power y (x &gt;= 0), as 2^(y·log2 x).</summary>
        public static FP Pow(FP x, FP y)
        {
            if (y == FP.Zero)
                return FP.One;
            if (x == FP.Zero)
                return FP.Zero;
            if (x < FP.Zero)
                throw new System.ArgumentOutOfRangeException("x", "Negative base.");
            return Pow2(y * Log2(x));
        }

        /// <summary>Binary logarithm: integer part from the position of the top bit, fraction bit by bit by squaring.</summary>
        public static FP Log2(FP x)
        {
            if (x <= FP.Zero)
                throw new System.ArgumentOutOfRangeException("x", "Logarithm of a non-positive number.");
            long raw = x._serializedValue;
            long one = FP.ONE;
            long result = 0;
            while (raw < one)
            {
                raw <<= 1;
                result -= one;
            }
            while (raw >= 2 * one)
            {
                raw >>= 1;
                result += one;
            }
            System.Int128 z = raw;
            long b = one >> 1;
            for (int i = 0; i < 32; i++)
            {
                z = (z * z) >> 32;
                if (z >= 2 * (System.Int128)one)
                {
                    z >>= 1;
                    result += b;
                }
                b >>= 1;
            }
            return FP.FromRaw(result);
        }

        /// <summary>2 to the power x: whole part by shifting, fraction by the series of e^(f·ln 2).</summary>
        public static FP Pow2(FP x)
        {
            if (x == FP.Zero)
                return FP.One;
            bool negative = x < FP.Zero;
            if (negative)
                x = -x;
            if (x >= (FP)31)
                return negative ? FP.Zero : FP.MaxValue;
            int whole = (int)x;
            FP fraction = x - whole;
            FP ln2 = FP.FromRaw(2977044472L); // ln 2 in Q32.32
            FP term = FP.One;
            FP sum = FP.One;
            FP y = fraction * ln2;
            for (int n = 1; n < 30 && term != FP.Zero; n++)
            {
                term = term * y / n;
                sum += term;
            }
            FP result = FP.FromRaw(sum._serializedValue << whole);
            return negative ? FP.One / result : result;
        }
    }
}
