using SLGBattle;

namespace SLGGame.RefData
{
    /// <summary>
    /// 战报中的左右两方: 左方是进攻方, 其战斗数据列在结算界面的左边
    /// </summary>
    public static class ECampType
    {
        public const Comp LEFT = Comp.Attacker;
    }
}
