namespace GarvaFen
{
    /// <summary>
    /// 界面间拖拽的物品信息基类
    /// </summary>
    public abstract class _AALGUIDragItemInfo
    {
        /// <summary>
        /// 拖拽的来源界面
        /// </summary>
        public ALGUIBaseWnd srcWnd;
    }
}
