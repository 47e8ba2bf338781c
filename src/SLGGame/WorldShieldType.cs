/*
 * Has only two values: None at 0 and Open, which is implicitly 1.
 */
namespace SLGGame
{
    public enum WorldShieldType
    {
        None = 0,
        Open//未开的
    }
}
