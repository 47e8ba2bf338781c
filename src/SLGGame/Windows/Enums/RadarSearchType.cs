/*
 * Radar search kinds; Monster is the zero default value.
 */
namespace SLGGame
{
    public enum RadarSearchType
    {
        Monster,
        Resource,
        Player,
    }
}
