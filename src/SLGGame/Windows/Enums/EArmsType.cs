/*
 * Three upgrade lines: Apparatus, Science, Astrology; Apparatus is zero.
 */
namespace SLGGame
{
    public enum EArmsType
    {
        Apparatus,
        Science,
        Astrology,
    }
}
