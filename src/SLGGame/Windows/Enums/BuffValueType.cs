/*
 * Buff value kinds: fixed value or percent; FixedValue is default.
 */
namespace SLGGame
{
    public enum BuffValueType
    {
        FixedValue,
        Percent,
    }
}
