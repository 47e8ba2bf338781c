/*
 * An addition scene that loads the version window. Once loaded, it shows the window and fills
 * three labels: client version from the global settings, and server and asset versions from the
 * resource module. When the resource module has no server version, both the server and asset
 * labels are set to an empty string.
 */
using GarvaFen;
using UnityEngine;
using DG.Tweening;


namespace SLGGame
{
    public class WCGPUIAddSceneVersion : _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>
    {
        public WCGPUIAddSceneVersion() : base()
        {
        }
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.load(setSceneInited);
        }
        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.discard();
        }
        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.showWnd();

            setClientVersion(ALSOGlobalSetting.Instance.ClientVersionInfo);

            if (string.IsNullOrEmpty(SLGGameResModule.instance.serverResVersion))
            {
                SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setServerVersion(string.Empty);
                SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setAssetsVersion(string.Empty);
            }
            else
            {
                setServerVersion(SLGGameResModule.instance.serverResVersion);
                setAssetsVersion(SLGGameResModule.instance.remoteVersionNum);
            }
        }
        public void setClientVersion(WCGClientInfo _clientVersionInfo)
        {
            string _serverVersion = string.Empty;
            if (_clientVersionInfo != null)
            {
                _serverVersion = string.Format("{0} V{1}.{2}.{3}.{4}", ALSOGlobalSetting.Instance.platType, _clientVersionInfo.majorVersion, _clientVersionInfo.minorVersion, _clientVersionInfo.revisionVersion, (_clientVersionInfo.buildVersion + ALSOGlobalSetting.Instance.PlatAddBuildVersion));
            }
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setClientVersion(_serverVersion);
        }

        public void setServerVersion(string _serverVersion)
        {
            // An empty or null version shows "Server V0". _onSceneInited never reaches this case,
            // because it blanks both labels instead.
            string _txt = string.IsNullOrEmpty(_serverVersion) ? "Server V0" : "Server V" + _serverVersion;
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setServerVersion(_txt);
        }
        public void setAssetsVersion(long _assetsVersion)
        {
            // The number is appended directly, so 42 gives "Res V42". The text passed to Format
            // has no placeholders.
            string _txt = string.Format("Res V" + _assetsVersion);
            SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>.instance.setAssetsVersion(_txt);
        }
    }

}
