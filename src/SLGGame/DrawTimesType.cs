namespace SLGGame
{
    /// <summary>
    /// 祭坛抽取英雄的次数: 单抽或十连抽 (Once 与 Ten 是同样两档的另一种叫法)
    /// </summary>
    public enum DrawTimesType
    {
        eOnceTimes = 0,
        eTenTimes = 1,
        Once = eOnceTimes,
        Ten = eTenTimes,
    }
}
