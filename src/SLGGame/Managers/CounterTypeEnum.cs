namespace SLGGame
{
    /// <summary>
    /// 玩家计数器类型（服务器按此编号计数，如州府拜访 buff 的剩余次数）
    /// </summary>
    public enum CounterTypeEnum
    {
        NONE = 0,
        WorldCityVisitBuff = 1,
    }
}
