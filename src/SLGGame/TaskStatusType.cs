namespace SLGGame
{
    /// <summary>
    /// Ordered unreached, reached, received, and an unset field reads as UnReach.
    /// </summary>
    public enum TaskStatusType
    {
        UnReach = 0,
        Reach = 1,
        Recieved = 2,
        // Not reached yet, seen from the task list: the go button shows.
        Locked = UnReach
    }
}
