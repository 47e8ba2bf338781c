/*
 * State of an army building; None is idle, and Cure marks curing.
 */
namespace SLGGame
{
    public enum ArmyBuildingState
    {
        None,
        Recruit,
        Cure,
    }
}
