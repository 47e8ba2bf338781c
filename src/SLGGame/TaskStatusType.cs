namespace SLGGame
{
    /// <summary>
    /// Ordered unreached, reached, received, and an unset field reads as UnReach.
    /// </summary>
    public enum TaskStatusType
    {
        UnReach = 0,
        Reach = 1,
        Recieved = 2
    }
}
