/*
 * Shows a bottom-layer loading background with a progress slider, a progress label and a separate
 * loading hint, all driven from outside through setProcess and setLoadingTxt. The asset comes from
 * WCGPlatResCore, and both setters do nothing until the view exists; once it does, the init hook
 * blanks everything so no stale text shows.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 启动加载背景：启动、资源检查与下载时的进度与提示文字
    /// </summary>
    public class WCGPGUIWndLoadingBk : SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>
    {
        /// <summary>
        /// Sits on the BOTTOM layer, the same layer the login scene's transparent base uses.
        /// </summary>
        public WCGPGUIWndLoadingBk()
            : base(EALUIWndLayer.BOTTOM)
        {
        }

        protected override string _monoAssetPath
        {
            get { return WCGPGUIMonoLoadingBk.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGPGUIMonoLoadingBk.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return WCGPlatResCore.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Starts with an empty bar and empty labels; calls made before the view loaded were
            // dropped, so they must be made again after this point to show.
            setProcess(0f, string.Empty);
            setLoadingTxt(string.Empty);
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

        /// <summary>
        /// 进度(0~1)与进度文字，界面未加载时不处理
        /// </summary>
        public void setProcess(float _process, string _txt)
        {
            // Nothing is stored here, unlike the version window, so a value set too early is lost
            // rather than shown later.
            if (null == wnd)
                return;
            ALUGUICommon.setSliderScale(wnd.sldProgress, _process);
            ALUGUICommon.setLabelTxt(wnd.txtProgress, _txt);
        }

        /// <summary>
        /// 加载提示文字，界面未加载时不处理
        /// </summary>
        public void setLoadingTxt(string _txt)
        {
            if (null == wnd)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtLoadingTxt, _txt);
        }
    }
}
