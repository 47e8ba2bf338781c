/*
 * Pairs an int index with a float Y position, copied by value.
 */
namespace SLGGame
{
    public struct SoldierSort
    {
        public int Index;
        public float PosY;
    }
}
