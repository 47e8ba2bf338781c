namespace SLGGame
{
    /// <summary>
    /// 雷达列表的排序：按等级正序（Native，即 LevelDesc）或倒序（Inverted，即 LevelAsc），同级再按距离
    /// </summary>
    public enum RadarSortType
    {
        Native,
        Inverted,
        LevelDesc = Native,
        LevelAsc = Inverted,
    }
}
