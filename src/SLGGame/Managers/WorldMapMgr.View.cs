namespace SLGGame
{
    /// <summary>
    /// 世界地图与主场景：切到世界地图的界面，进入时世界地图的触摸交给 WorldMapInputListener，离开时收回。
    /// </summary>
    public partial class WorldMapMgr
    {
        partial void _enterWorldMapView()
        {
            WCGGUISceneMain.instance.enterScene(SLGUIViewType.WORLDMAP);
        }

        partial void _onEnterWorldMap()
        {
            WCGInputListener.instance.currentInput = new WorldMapInputListener();
        }

        partial void _onQuitWorldMap()
        {
            if (WCGInputListener.instance.currentInput is WorldMapInputListener)
                WCGInputListener.instance.currentInput = null;
        }
    }
}
