/*
 * Kinds of hostile visit: Invade (zero) or SpiedOn.
 */
namespace SLGGame
{
    public enum InvadeType
    {
        Invade,
        SpiedOn,
    }
}
