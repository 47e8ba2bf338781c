/*
 * Shows the account panel for one platform, choosing between two sub-panels by whether that
 * platform is the main login platform in SettingMgr. Each sub-panel wraps its prefab part when
 * that part is present. OpenWnd stores the platform, and each show opens the matching sub-panel
 * with it and hides the other. Hide, reset and discard are passed on to whichever wrappers exist.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;
namespace SLGGame
{
    /// <summary>
    /// 切换账号界面
    /// </summary>
    public class GuiWndAppChange : SLGBasicUIWnd<GuiWndAppChange, GuiMonoAppChange>
    {

        /// <summary>
        /// Platform set by OpenWnd and passed on to the chosen sub-panel.
        /// </summary>
        private BRIDAVEXAppLoginPlatformType platType;
        private WCGPGuiWndSprite googleIcon;
        /// <summary>
        /// Panel used when the platform is the main one; subAppPlat is used for every other
        /// platform. Each is null if the prefab lacks its part.
        /// </summary>
        private GuiWndSubAppPlat mainSubAppPlat;
        private GuiWndSubAppPlat subAppPlat;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GuiWndAppChange() : base(EALUIWndLayer.ADDITION)
        {
        }

        /// <summary>
        /// 资源地址
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoAppChange.assetPath;
            }
        }

        /// <summary>
        /// 资源对象
        /// </summary>
        protected override string _monoObjName
        {
            get
            {
                return GuiMonoAppChange.objName;
            }
        }

        /// <summary>
        /// 资源管家
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            if (null != this.wnd.mainSubAppPlat)
            {
                // The sub-panel wrappers are built once here and reused on every show.
                this.mainSubAppPlat = new GuiWndSubAppPlat(this.wnd.mainSubAppPlat);
            }
            if (null != this.wnd.subAppPlat)
            {
                this.subAppPlat = new GuiWndSubAppPlat(this.wnd.subAppPlat);
            }
        }

        /// <summary>
        /// 显示回调
        /// </summary>
        protected override void _onShowWnd()
        {
            // For example, with Google as mainPlatType, opening Google shows mainSubAppPlat and
            // hides subAppPlat, while opening VK does the reverse.
            bool isMainPlat = this.platType == Singleton<SettingMgr>.instance.mainPlatType;
            if (this.mainSubAppPlat != null)
            {
                if (isMainPlat)
                {
                    this.mainSubAppPlat.OpenWnd(this.platType);
                }
                else
                {
                    this.mainSubAppPlat.hideWnd();
                }
            }
            if (this.subAppPlat != null)
            {
                if (!isMainPlat)
                {
                    this.subAppPlat.OpenWnd(this.platType);
                }
                else
                {
                    this.subAppPlat.hideWnd();
                }
            }
        }

        /// <summary>
        /// 隐藏回调
        /// </summary>
        protected override void _onHideWnd()
        {
            // Both panels are hidden regardless of which one was open.
            if (this.mainSubAppPlat != null)
            {
                this.mainSubAppPlat.hideWnd();
            }
            if (this.subAppPlat != null)
            {
                this.subAppPlat.hideWnd();
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        protected override void _onReset()
        {
            if (this.mainSubAppPlat != null)
            {
                this.mainSubAppPlat.resetWnd();
            }
            if (this.subAppPlat != null)
            {
                this.subAppPlat.resetWnd();
            }
        }

        /// <summary>
        /// 销毁回调
        /// </summary>
        protected override void _onDiscard()
        {
            // Each existing wrapper is discarded.
            if (this.mainSubAppPlat != null)
            {
                this.mainSubAppPlat.discard();
                this.mainSubAppPlat = null;
            }
            if (this.subAppPlat != null)
            {
                this.subAppPlat.discard();
            }
        }

        /// <summary>
        /// 开启界面
        /// </summary>
        /// <param name="_type">打开的平台</param>
        public void OpenWnd(BRIDAVEXAppLoginPlatformType _type)
        {
            // Set before showing because _onShowWnd reads it; an already visible window refreshes
            // in place.
            this.platType = _type;
            if (this.isShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
        }
    }
}
