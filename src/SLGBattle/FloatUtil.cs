/*
 * Tolerance-based float comparisons. Two values count as equal when they are identical or differ
 * by less than Precision, and every ordering check is built on that equality.
 */
using System;
using UnityEngine;

namespace SLGBattle
{
    public class FloatUtil
    {
        /// <summary>
        /// A shared static with a default of 0.001, so changing it affects every caller that relies
        /// on the default tolerance.
        /// </summary>
        public static float Precision = 0.001f;

        public static bool Equal(float _a, float _b)
        {
            return _a == _b || SlgMathf.Abs(_a - _b) < Precision;
        }

        /// <summary>
        /// 0附近的精度不够
        /// </summary>
        public static bool Equal(float _a, float _b, float _precision)
        {
            // Uses the tolerance passed in and ignores Precision.
            return _a == _b || SlgMathf.Abs(_a - _b) < _precision;
        }

        public static bool GreaterThan(float _a, float _b)
        {
            // Strictly greater only when the gap reaches the tolerance. With the default, 1.0005
            // compared with 1.0 counts as equal and not greater.
            return _a > _b && !Equal(_a,_b);
        }

        public static bool GreaterThanOrEqual(float _a, float _b)
        {
            return _a > _b || Equal(_a, _b);
        }

        public static bool IsZero(float _value)
        {
            // Applies the same tolerance as Equal(value, 0).
            return Math.Abs(_value) < Precision;
        }

        public static bool LessThan(float _a, float _b)
        {
            return _a < _b && !Equal(_a, _b);
        }

        public static bool LessThanOrEqual(float _a, float _b)
        {
            return _a < _b || Equal(_a, _b);
        }
    }
}
