/*
 * Compares Comp values with == and hashes each one by its underlying integer value, for use in
 * Comp-keyed collections.
 */
using System.Collections.Generic;

namespace SLGBattle
{
    public class CompEnumComparer : IEqualityComparer<Comp>
    {
        public bool Equals(Comp x, Comp y)
        {
            return x == y;    
        }

        public int GetHashCode(Comp obj)
        {
            return (int)obj;
        }
    }
}
