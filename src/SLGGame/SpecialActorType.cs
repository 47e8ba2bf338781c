/*
 * Explicit int values None 0, Actor 1 and Building 2; the default is None.
 */
namespace SLGGame
{
    public enum SpecialActorType
    {
        None = 0,
        Actor = 1,
        Building = 2
    }
}
