namespace SLGGame
{
    /// <summary>
    /// 镜头去的目标占的格子边长（WorldMapMgr.GoToCoordinate 的 _occupy）：王城占 3 × 3 格
    /// </summary>
    public enum CoordinateType
    {
        City = 3,
    }
}
