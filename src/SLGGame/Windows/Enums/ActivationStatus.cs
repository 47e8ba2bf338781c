/*
 * Three activation states; an unset value is NotActivated.
 */
namespace SLGGame
{
    public enum ActivationStatus
    {
        NotActivated,
        BeActiviated,
        Activiated,
    }
}
