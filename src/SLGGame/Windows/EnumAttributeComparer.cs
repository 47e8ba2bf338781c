/*
 * Compares EnumAttribute keys with == and hashes each to its underlying int, so equal values
 * always get equal hashes.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 以EnumAttribute为键的字典的比较器，按数值比较，不装箱
    /// </summary>
    public class EnumAttributeComparer : IEqualityComparer<EnumAttribute>
    {
        public bool Equals(EnumAttribute _x, EnumAttribute _y)
        {
            return _x == _y;
        }

        public int GetHashCode(EnumAttribute _obj)
        {
            return (int)_obj;
        }
    }
}
