/*
 * Integer 2D grid coordinate with value equality, component-wise addition and subtraction,
 * conversion to a 3D world point and a squared-distance helper. The struct also acts as an
 * IEqualityComparer for its own type.
 */
using System;
using System.Collections.Generic;

namespace SLGBattle
{
    [Serializable]
    public struct IntVector2 : IEquatable<IntVector2>,IEqualityComparer<IntVector2>
    {
        public int x;
        public int y;

        public IntVector2(int x,int y)
        {
            this.x = x;
            this.y = y;
        }
       

        public static IntVector2 Zero
        {
            get
            {
                return new IntVector2(0, 0);
            }
        }


        /// <summary>
        /// Value equality: both x and y must match.
        /// </summary>
        public bool Equals( IntVector2 other )
        {
            return other.x == this.x && other.y == this.y;
        }

        public static bool operator ==(IntVector2 lhs, IntVector2 rhs)
        {
            return lhs.Equals(rhs);
        }


        public static bool operator !=(IntVector2 lhs, IntVector2 rhs)
        {
            return !lhs.Equals(rhs);
        }
        public static IntVector2 operator -(IntVector2 a, IntVector2 b)
        {
            return new IntVector2(a.x - b.x, a.y - b.y);
        }

        public static IntVector2 operator +(IntVector2 a, IntVector2 b)
        {
            return new IntVector2(a.x + b.x, a.y + b.y);
        }

        /// <summary>
        /// The comparer form, which delegates to the instance Equals.
        /// </summary>
        public bool Equals(IntVector2 lhs, IntVector2 rhs)
        {
            return lhs.Equals(rhs);
        }

        public int GetHashCode( IntVector2 obj )
        {
            return ( this.x << 8 ) + this.y;
        }

        public SlgVector3 ToVector3()
        {
            // The grid y becomes the world z, and the height is fixed at the ground height. For
            // example, (3,5) maps to (3, GROUND_HEIGHT, 5).
            return new SlgVector3(this.x,(float)BattleUtils.GROUND_HEIGHT,this.y);
        }

        /// <summary>
        /// Squared Euclidean distance on the x/z plane, which avoids a square root. For example,
        /// (0,0) to (3,4) gives 25.
        /// </summary>
        public static int SqrDistance(int _x, int _z, int _eX, int _eZ )
        {
            return (_x - _eX) * (_x - _eX) + (_z - _eZ) * (_z - _eZ);
        }

        public override string ToString()
        {
            return string.Format("({0},{1})", this.x ,this.y);
        }
    }
}
