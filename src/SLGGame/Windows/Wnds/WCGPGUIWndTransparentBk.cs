/*
 * Window with no state and no behaviour, loaded from WCGPlatResCore onto the BOTTOM layer. Every
 * lifecycle hook is empty, so showing or hiding it only shows or hides its asset.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 登录场景的透明底板，显示在各登录界面之下
    /// </summary>
    public class WCGPGUIWndTransparentBk : SLGBasicUIWnd<WCGPGUIWndTransparentBk, WCGPGUIMonoTransparentBk>
    {
        /// <summary>
        /// BOTTOM is the same layer the loading background uses.
        /// </summary>
        public WCGPGUIWndTransparentBk()
            : base(EALUIWndLayer.BOTTOM)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoTransparentBk.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoTransparentBk.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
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
    }
}
