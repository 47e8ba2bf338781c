/*
 * Leaderboard kinds; None is zero, then Player, Guild, Arena.
 */
namespace SLGGame
{
    public enum LeaderBoardType
    {
        None,
        Player,
        Guild,
        Arena,
    }
}
