/*
 * Kinds of values reset daily; GuildDonate is the zero default.
 */
namespace SLGGame
{
    public enum DailyRefreshValueType
    {
        GuildDonate,
        WorldCityVisit,
        Level,              //关卡每日挑战次数
    }
}
