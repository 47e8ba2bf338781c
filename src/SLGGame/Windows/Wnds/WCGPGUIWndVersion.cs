/*
 * Keeps the client, assets and server version strings in fields and copies them to three labels
 * whenever the view exists. Each setter stores its value first and then refreshes. Values set
 * before the asset loads are therefore shown by the init hook, and every later show applies them
 * again.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 版本信息界面：客户端、资源与服务器版本号，设置时界面未加载则在加载后显示
    /// </summary>
    public class WCGPGUIWndVersion : SLGBasicUIWnd<WCGPGUIWndVersion, WCGPGUIMonoVersion>
    {
        private string _m_sClientVersion;
        private string _m_sAssetsVersion;
        private string _m_sServerVersion;

        /// <summary>
        /// Uses the NOTICE_NOOP layer, unlike the NOTICE layer the login windows use.
        /// </summary>
        public WCGPGUIWndVersion()
            : base(EALUIWndLayer.NOTICE_NOOP)
        {
            // Fields start empty rather than null, so versions that were never set show as blank
            // labels.
            _m_sClientVersion = string.Empty;
            _m_sAssetsVersion = string.Empty;
            _m_sServerVersion = string.Empty;
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoVersion.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoVersion.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            // This is where values set before the view existed first reach the labels.
            _refresh();
        }

        protected override void _onShowWnd()
        {
            _refresh();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void setClientVersion(string _version)
        {
            // Null is stored as empty, so the fields are never null when _refresh copies them.
            _m_sClientVersion = _version ?? string.Empty;
            _refresh();
        }

        public void setAssetsVersion(string _version)
        {
            _m_sAssetsVersion = _version ?? string.Empty;
            _refresh();
        }

        public void setServerVersion(string _version)
        {
            _m_sServerVersion = _version ?? string.Empty;
            _refresh();
        }

        private void _refresh()
        {
            // Before the view loads, only the fields change; the labels catch up in
            // _onWndInitDone.
            if (null == wnd)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtClientVersion, _m_sClientVersion);
            ALUGUICommon.setLabelTxt(wnd.txtAssetsVersion, _m_sAssetsVersion);
            ALUGUICommon.setLabelTxt(wnd.txtServerVersion, _m_sServerVersion);
        }
    }
}
