/*
 * Team slots 0 to 5; the four normal teams come before the two arena teams.
 */
namespace SLGGame
{
    public enum TeamType
    {
        NormalTeamOne = 0,
        NormalTeamTwo = 1,
        NormalTeamThird = 2,
        NormalTeamFourth = 3,
        ArenaAttack = 4, //竞技场-进攻队伍
        ArenaDefend = 5, //竞技场-防守队伍
    }
}
