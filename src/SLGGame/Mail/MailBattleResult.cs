namespace SLGGame
{
    /// <summary>
    /// 战报的战果（由战报类型 EnumBattleReport 的名字得出：带 Win 为胜，带 Error 为战斗出错，其余为败）
    /// </summary>
    public enum MailBattleResult
    {
        Win,
        Lose,
        Error,
    }
}
