namespace GarvaFen
{
    /// <summary>
    /// 场景层级，每一层同时只有一个当前场景
    /// </summary>
    public enum EALSceneLayer
    {
        /// <summary>
        /// 界面场景层
        /// </summary>
        NORMAL = 1,
    }
}
