/*
 * Rank list kinds; PlayerFightPowerRank is the zero default value.
 */
namespace SLGGame
{
    public enum RankSystemType
    {
        PlayerFightPowerRank,
        PlayerMilitaryPowerRank,
        PlayerStrengthRank,
        GuildForceRank,
        GuildStrengthRank,
        BronzeArena,
    }
}
