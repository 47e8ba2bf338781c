/*
 * Fate count kinds; None is zero, then one to four.
 */
namespace SLGGame
{
    public enum HeroFateNumType
    {
        None,
        OneFate,
        TwoFate,
        ThreeFate,
        FourFate,
    }
}
