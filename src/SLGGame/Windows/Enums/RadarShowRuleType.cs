/*
 * Radar display rules; All is the zero default value.
 */
namespace SLGGame
{
    public enum RadarShowRuleType
    {
        All,
        MonsterNormal,
    }
}
