/*
 * Drives one cell of the astrology view. Once the base window has initialised, it builds an icon
 * sub-window and wires the enter button. Init then fetches the cell's model from the
 * AstrologyModel singleton by the cell's scienceId, fills the icon and toggles three connector
 * lines from the unlock, level and horizontal-line state. Clicking enter routes by level: at or
 * above the type's maximum it opens the level-max window, otherwise the research window, and both
 * are keyed by the item's PassiveType.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndAstrologyItem : _ATALBasicUISubWnd<GUIMonoScienceItem>
    {
        private AstrologyItemModel currentModel;
        private GUIWndScienceResearchIcon iconWin;

        public GUIWndAstrologyItem(GUIMonoScienceItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }

            // Init uses this icon window, so Init has to run only after this hook has completed.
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
        }

        public void Init()
        {
            if (null == this.wnd)
            {
                return;
            }
            this.currentModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(this.wnd.scienceId);
            this.iconWin.InitWin(this.currentModel.GetIconModel());
            ALUGUICommon.setGameObjEnable(this.wnd.upLineGo, this.currentModel.IsUnLock());
            // The lower line appears once the item has at least one level; level 0 hides it.
            ALUGUICommon.setGameObjEnable(this.wnd.downLineGo, this.currentModel.RefData.SkillLv > 0);
            ALUGUICommon.setGameObjEnable(this.wnd.upHorizontalLineGo, this.currentModel.IsAchieveHorizontalLine());
        }

        private void _onClickEnterBtn(GameObject go)
        {
            if (null == this.wnd)
            {
                return;
            }
            int skillLv = this.currentModel.RefData.SkillLv;
            AstrologyTypeDoc typeRefData = this.currentModel.TypeRefData;
            // For example, SkillLv 5 with SkillLvMax 5 counts as maxed and opens the level-max
            // window.
            bool isMax = skillLv >= typeRefData.SkillLvMax;
            if (isMax)
            {
                GUIWndAstrologyLevelMax.instance.showWnd(null);

                GUIWndAstrologyLevelMax.instance.Init(this.currentModel.RefData.PassiveType);
            }
            else
            {
                GUIWndAstrologyResearch.instance.OpenWnd(this.currentModel.RefData.PassiveType);
            }
        }
    }
}
