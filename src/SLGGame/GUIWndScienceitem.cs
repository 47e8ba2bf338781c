using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One node of a science tree: its icon, its three link lines, and a button that opens the
    /// research window, or the level-max window once the science is full. The tree window that
    /// owns the node is hidden while those windows are open and shown again when they close.
    /// </summary>
    public class GUIWndScienceitem : _ATALBasicUISubWnd<GUIMonoScienceItem>
    {
        private ScienceItemModel currentModel;
        private GUIWndScienceResearchIcon iconWin;
        /// <summary>The tree window this node belongs to (set by Init).</summary>
        private IUIController ownerWnd;

        public GUIWndScienceitem(GUIMonoScienceItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            this.iconWin = new GUIWndScienceResearchIcon(this.wnd.icon);
            ALUGUICommon.combineBtnClick(this.wnd.enterBtn, this._onClickEnterBtn);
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
            if (null != this.iconWin)
            {
                this.iconWin.discard();
            }
            this.iconWin = null;
            this.ownerWnd = null;
        }

        /// <summary>
        /// Looks the science up again, so the node shows its current level.
        /// </summary>
        public void Init(IUIController _ownerWnd)
        {
            this.ownerWnd = _ownerWnd;
            if (null == this.wnd)
            {
                return;
            }
            this.currentModel = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(this.wnd.scienceId);
            this.iconWin.InitWin(this.currentModel.GetIconModel());
            // The line above shows once the science is unlocked; the line below once its level is
            // above zero; the horizontal line once it is full.
            ALUGUICommon.setGameObjEnable(this.wnd.upLineGo, this.currentModel.IsUnLock());
            ALUGUICommon.setGameObjEnable(this.wnd.downLineGo, this.currentModel.Level > 0);
            ALUGUICommon.setGameObjEnable(this.wnd.upHorizontalLineGo, this.currentModel.IsAchieveHorizontalLine());
        }

        private void _onClickEnterBtn(GameObject go)
        {
            if (null == this.wnd || null == this.currentModel)
            {
                return;
            }
            if (this.currentModel.IsAchieveHorizontalLine())
            {
                SLGBasicUIWnd<GUIWndScienceLevelMax, GUIMonoScienceLevelMax>.instance.OpenWnd(this.wnd.scienceId, this.ownerWnd);
            }
            else
            {
                SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.ShowWnd(this.wnd.scienceId, this.ownerWnd);
            }
            if (null != this.ownerWnd)
            {
                this.ownerWnd.UIMgrHide(null);
            }
        }
    }
}
