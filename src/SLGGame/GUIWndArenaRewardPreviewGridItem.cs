/*
 * Fills one row of the arena rank reward preview grid from a rank reward record, showing the rank
 * or rank range, the reward amount and one of two alternating row backgrounds. The lifecycle hooks
 * do nothing, so SetInfo does all the work.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndArenaRewardPreviewGridItem : _ATALUGUIBasicGridItemWnd<GUIMonoArenaRewardPreviewGridItem>
    {
        public GUIWndArenaRewardPreviewGridItem(GUIMonoArenaRewardPreviewGridItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
        }

        public void SetInfo(RefData.Arena1RankRewardDoc _refdata, int _index)
        {
            // Equal bounds show a single rank, such as "5" for 5 and 5. Different bounds show a
            // range, such as "1-3" for 1 and 3.
            if (_refdata.Arena1PlayerRanking(0) == _refdata.Arena1PlayerRanking(1))
            {
                ALUGUICommon.setLabelTxt(wnd.rankTxt, _refdata.Arena1PlayerRanking(0));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.rankTxt, _refdata.Arena1PlayerRanking(0) + "-" + _refdata.Arena1PlayerRanking(1));
            }
            
            ALUGUICommon.setLabelTxt(wnd.rewardNumTxt, _refdata.Arena1Reward);
            // Odd indexes show bg1 and even indexes show bg2, so rows alternate: index 0 gets bg2
            // and index 1 gets bg1.
            ALUGUICommon.setGameObjEnable(wnd.bg1, _index % 2 == 1);
            ALUGUICommon.setGameObjEnable(wnd.bg2, _index % 2 == 0);

        }
    }
}
