namespace SLGGame
{
    public enum PubTaskStatusType
    {
        Init,
        Processing,
        Undone,
        Completed,
    }
}
