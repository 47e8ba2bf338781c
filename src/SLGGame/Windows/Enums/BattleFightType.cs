/*
 * Two fight types, Customs and Seignior; Customs is the default.
 */
namespace SLGGame
{
    public enum BattleFightType
    {
        Customs,
        Seignior,
    }
}
