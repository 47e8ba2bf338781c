using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Panel for a science that has reached its top level: icon, description and a close button.
    /// Closing shows again the tree window it was opened from.
    /// </summary>
    public class GUIWndScienceLevelMax : SLGBasicUIWnd<GUIWndScienceLevelMax, GUIMonoScienceLevelMax>
    {
        private GUIWndScienceResearchIcon iconWin;
        private GUIWndScienceResearchDesc descWin;
        private int scienceId;
        private IUIController returnWnd;

        public GUIWndScienceLevelMax() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoScienceLevelMax.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoScienceLevelMax.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            this.iconWin = new GUIWndScienceResearchIcon(this.wnd.icon);
            this.descWin = new GUIWndScienceResearchDesc(this.wnd.desc);
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, this._onClickCloseBtn);
        }

        protected override void _onShowWnd()
        {
            this.Init(this.scienceId);
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (this.iconWin != null)
            {
                this.iconWin.discard();
                this.iconWin = null;
            }
            if (this.descWin != null)
            {
                this.descWin.discard();
                this.descWin = null;
            }
        }

        /// <summary>
        /// Shows the panel for the science; _returnWnd is shown again when it closes.
        /// </summary>
        public void OpenWnd(int _scienceId, IUIController _returnWnd)
        {
            this.scienceId = _scienceId;
            this.returnWnd = _returnWnd;
            showWnd();
        }

        /// <summary>
        /// The id selects the science model that supplies both the icon and the description.
        /// </summary>
        public void Init(int _scienceId)
        {
            this.scienceId = _scienceId;
            if (null == this.iconWin || null == this.descWin)
            {
                return;
            }
            ScienceItemModel model = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_scienceId);
            this.iconWin.InitWin(model.GetIconModel());
            this.descWin.InitWin(model.GetDescModel());
        }

        private void _onClickCloseBtn(GameObject go)
        {
            this.hideWnd();
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
            // The tree it was opened from comes back, so closing returns to the tree.
            if (this.returnWnd != null)
            {
                this.returnWnd.UIMgrShow(null);
            }
            this.returnWnd = null;
        }
    }
}
