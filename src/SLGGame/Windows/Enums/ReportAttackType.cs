/*
 * Attack kinds in a report; None is the zero value.
 */
namespace SLGGame
{
    public enum ReportAttackType
    {
        None,
        Attack,
        Defend,
        Hunt,
    }
}
