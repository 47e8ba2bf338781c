/*
 * Compares chapter keys by chapter id and adventure type together, so dictionaries match keys
 * built separately from the same two values.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public class ChapterStructComparer : IEqualityComparer<ChapterStruct>
    {
        public ChapterStructComparer()
        {
        }

        public bool Equals(ChapterStruct c1, ChapterStruct c2)
        {
            return c1.chapterId == c2.chapterId && c1.adventureType == c2.adventureType;
        }

        public int GetHashCode(ChapterStruct obj)
        {
            return obj.chapterId ^ (sbyte)obj.adventureType;
        }
    }
}
