/*
 * Scene that loads through the platform resource core and, once initialised, applies the camera
 * settings from the login common info.
 */
using GarvaFen;

namespace SLGGame
{
    public class WCGPTDSceneNormal : _ATWCGBasicTDScene<WCGPTDSceneNormal>
    {
        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onSceneInited()
        {
            WCGCameraController.instance.setCamera(WCGPLoginCommonInfo.instance.obj.cameraSettingInfo);
        }

    }
}
