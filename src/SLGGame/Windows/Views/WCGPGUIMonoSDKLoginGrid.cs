using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 登录平台列表，平台项由itemTemplate复制
    /// </summary>
    public class WCGPGUIMonoSDKLoginGrid : _TALUGUIMonoContainerWnd<WCGPGUIMonoSDKLoginGridItem>
    {
    }
}
