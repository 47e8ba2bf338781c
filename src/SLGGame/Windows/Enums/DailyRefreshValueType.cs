namespace SLGGame
{
    public enum DailyRefreshValueType
    {
        GuildDonate,
        WorldCityVisit,
    }
}
