/*
 * Plain data rows for leaderboards, one for players and one for guilds; they hold public fields
 * only and contain no logic.
 */
namespace SLGGame
{
    /// <summary>
    /// 排行榜中的一名玩家
    /// </summary>
    public class LeaderBoardPlayerInfo
    {
        public long uid;
        public int rank;
        public string name;
        public string guildCode;
        public string guildName;
        public int icon;
        public int level;
        //排行的数值
        public long value;
        /// <summary>
        /// Kept apart from value, so a board can rank by another number while still showing power.
        /// </summary>
        public long power;
    }

    /// <summary>
    /// 排行榜中的一个军团
    /// </summary>
    public class LeaderBoardGuildInfo
    {
        public long guildSid;
        public int rank;
        public string guildCode;
        public string guildName;
        public string flagInfo;
        public int guildLevel;
        //排行的数值
        public long value;
        /// <summary>
        /// Kept apart from value, so a board can rank by another number while still showing
        /// prosperity.
        /// </summary>
        public long guildProsperity;
    }
}
