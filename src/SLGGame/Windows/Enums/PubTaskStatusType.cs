namespace SLGGame
{
    /// <summary>
    /// A pub task's state as the server sends it: not begun, under way, completed (2, as the task row reads it).
    /// </summary>
    public enum PubTaskStatusType
    {
        Init = 0,
        Processing = 1,
        Completed = 2,
        // Not begun, seen from the task row: it shows the task's time.
        Undone = Init,
    }
}
