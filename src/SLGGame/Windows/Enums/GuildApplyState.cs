namespace SLGGame
{
    /// <summary>
    /// Apply states for a guild; Apply is the zero value.
    /// </summary>
    public enum GuildApplyState
    {
        Apply,
        Applyed,
        Join,
    }
}
