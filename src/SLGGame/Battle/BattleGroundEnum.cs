using SLGBattle;

namespace SLGGame
{
    /// <summary>
    /// 战场的归属: 自己一方是进攻方, 敌方各个战场(BattlegroundID 从1起)是防守方
    /// </summary>
    public static class BattleGroundEnum
    {
        public const Comp BATTLEGROUND_SELF = Comp.Attacker;
    }
}
