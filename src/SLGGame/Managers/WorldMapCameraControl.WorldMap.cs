/*
 * Passes the end of every camera move on to the world map manager.
 */
namespace SLGGame
{
    public partial class WorldMapCameraControl
    {
        /// <summary>
        /// 一段移动结束：世界地图读入周围的地形块并通知镜头到达
        /// </summary>
        protected override void _onMoveEnd()
        {
            // Called for any move that ends through the base camera class, so the world map can
            // refresh around the new view.
            WorldMapMgr.instance.OnCameraMoveEnd();
        }
    }
}
