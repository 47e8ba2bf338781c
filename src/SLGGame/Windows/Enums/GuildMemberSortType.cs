/*
 * Sort keys for the guild member list, from GuildJob (zero) through PeakForce, in this declared
 * order.
 */
namespace SLGGame
{
    public enum GuildMemberSortType
    {
        GuildJob,
        CastleLevel,
        HistroyContribution,
        TodayContribution,
        RecentlyLogin,
        PlayerLevel,
        MilitaryRank,
        Merit,
        Strength,
        PeakForce,
    }
}
