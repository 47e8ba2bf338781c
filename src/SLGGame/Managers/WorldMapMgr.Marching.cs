namespace SLGGame
{
    /// <summary>
    /// 选中的行军：镜头跟随选中的船（ViewMarching），拖动地图时停止跟随，关闭行军信息时取消选中。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>选中的行军的船</summary>
        public MarchingAirShipMono SelectMarchingShowMono { get; private set; }
        /// <summary>镜头跟随选中的船</summary>
        public bool ViewMarching { get; private set; }

        /// <summary>
        /// 选中 _ship 并让镜头跟随它
        /// </summary>
        public void SetSelectMarchingAndStart(MarchingAirShipMono _ship)
        {
            SelectMarchingShowMono = _ship;
            ViewMarching = null != _ship;
        }

        /// <summary>
        /// 停止跟随（仍然选中）
        /// </summary>
        public void StopShowMarching()
        {
            ViewMarching = false;
        }

        partial void _cleanShowMarching()
        {
            CleanShowMarching();
        }

        /// <summary>
        /// 取消选中
        /// </summary>
        public void CleanShowMarching()
        {
            SelectMarchingShowMono = null;
            ViewMarching = false;
        }
    }
}
