/*
 * Switches the scene, the input listener and the camera settings between the world map and the
 * city; OnEnter and OnQuit call these hooks.
 */
namespace SLGGame
{
    /// <summary>
    /// 世界地图与主场景：切到世界地图的界面，进入时世界地图的触摸交给 WorldMapInputListener、镜头用世界地图的设置，
    /// 离开时交回城内的 CityInputListener，镜头回到主城的设置。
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
            WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.worldMapCameraSettingInfo);
        }

        partial void _onQuitWorldMap()
        {
            // Only a world map listener is swapped back, so any other listener set in the meantime
            // is kept. The camera settings are reset either way.
            if (WCGInputListener.instance.currentInput is WorldMapInputListener)
                WCGInputListener.instance.currentInput = new CityInputListener();
            WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo);
        }
    }
}
