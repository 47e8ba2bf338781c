/*
 * Goal states: Close, Open, Received; Close is the default value.
 */
namespace SLGGame
{
    public enum GoalsStatus
    {
        Close,
        Open,
        Received,
    }
}
