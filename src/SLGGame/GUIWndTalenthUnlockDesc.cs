/*
 * Defines a sub-window that lists the talent requirements for unlocking a lord item. InitWin walks
 * the description labels. Each label whose index is below RequireId2Length shows the required
 * science's name and level, looked up through the skill doc and its type doc. Labels past that
 * count are hidden. SetVisible toggles the root object.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTalenthUnlockDesc : _ATALBasicUISubWnd<GUIMonoTalentUnlcokDesc>
    {
        private ScienceItemModel currentModel;
        public GUIWndTalenthUnlockDesc(GUIMonoTalentUnlcokDesc _wnd) : base(_wnd)
        {
            
        }
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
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

        public void InitWin(LordItemModel model)
        {
            if (null == wnd)
            {
                return;
            }
            for (int i = 0; i < wnd.unlockDescTxt.Count; i++)
            {
                UnityEngine.UI.Text descLabel = wnd.unlockDescTxt[i];
                // Labels past the number of requirements are hidden, so stale text from an earlier
                // item is not shown.
                if (i >= model.RefData.RequireId2Length)
                {
                    ALUGUICommon.setGameObjEnable(descLabel, false);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(descLabel,true);
                    // The requirement id selects a skill doc, and its ScienceId selects the type
                    // doc whose ScienceName key gives the display name.
                    MasterSkillDoc doc = MasterSkillDocTable.MasterSkillDocsByKey(model.RefData.RequireId2(i));
                    MasterSkillTypeDoc docType = MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(doc.ScienceId);
                    string msg = SLGLanguageSqlite.instance.GetLanguage(docType.ScienceName);
                    ALUGUICommon.setLabelTxt(descLabel, SLGLanguageSqlite.instance.getLanguage("RequireTalent", doc.ScienceLv, msg));
                }
            }
        }

        public void SetVisible(bool isVisible)
        {
            ALUGUICommon.setGameObjEnable(wnd.bootGo, isVisible);
        }

    }
}
