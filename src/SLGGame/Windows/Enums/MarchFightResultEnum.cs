namespace SLGGame
{
    /// <summary>
    /// 行军的战斗结果（服务器行军信息的 fightResult）：没有战斗、战败、战胜
    /// </summary>
    public enum MarchFightResultEnum
    {
        None,
        Fail,
        Win,
    }
}
