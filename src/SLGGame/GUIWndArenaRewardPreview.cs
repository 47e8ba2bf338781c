/*
 * Shows the arena reward preview popup: the player's current rank, the reward matching that rank,
 * and a grid listing the rank reward table. Each show recomputes both labels from ArenaMgr.Rank
 * and refreshes the grid, so no values carry over between openings. The view loads through the
 * game resource module on the ADDITION layer, and the close button only hides it.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndArenaRewardPreview : SLGBasicUIWnd<GUIWndArenaRewardPreview, GUIMonoArenaRewardPreview>
    {
        private GUIWndArenaRewardPreviewGrid rewardGrid;

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoArenaRewardPreview.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoArenaRewardPreview.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        public GUIWndArenaRewardPreview() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, new Action<GameObject>(this.OnClickCloseBtn));
            this.rewardGrid = new GUIWndArenaRewardPreviewGrid(this.wnd.rewardGrid);
        }

        protected override void _onDiscard()
        {
            if (this.rewardGrid != null)
            {
                this.rewardGrid.discard();
            }
            this.rewardGrid = null;
        }

        /// <summary>
        /// Every show runs a full refresh instead of only showing the grid.
        /// </summary>
        protected override void _onShowWnd()
        {
            this.RefreshUI();
        }

        protected override void _onHideWnd()
        {
            if (this.rewardGrid != null)
            {
                this.rewardGrid.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (this.rewardGrid != null)
            {
                this.rewardGrid.resetWnd();
            }
        }

        private void OnClickCloseBtn(GameObject _go)
        {
            this.hideWnd();
        }

        /// <summary>
        /// Walks the reward table in order and takes the first row whose inclusive bounds,
        /// Arena1PlayerRanking(0) to Arena1PlayerRanking(1), contain the rank. For example, rows
        /// [1,1] and [2,5] with rank 4 give the second row's Arena1Reward. If no row matches, the
        /// label shows 0.
        /// </summary>
        private void RefreshUI()
        {
            ALUGUICommon.setLabelTxt(this.wnd.myRankTxt, ArenaMgr.instance.Rank);
            int myReward = 0;
            for (int i = 0; i < Arena1RankRewardDocTable.Count; i++)
            {
                Arena1RankRewardDoc arena1RankRewardDoc = Arena1RankRewardDocTable.Arena1RankRewardDocs(i);
                if (arena1RankRewardDoc.Arena1PlayerRanking(0) <= ArenaMgr.instance.Rank && arena1RankRewardDoc.Arena1PlayerRanking(1) >= ArenaMgr.instance.Rank)
                {
                    myReward = arena1RankRewardDoc.Arena1Reward;
                    break;
                }
            }
            ALUGUICommon.setLabelTxt(this.wnd.myRewardNumTxt, myReward);
            // The grid is shown first and then given one row per table entry.
            if (this.rewardGrid != null)
            {
                this.rewardGrid.showWnd();
                this.rewardGrid.RefreshListData();
            }
        }
    }
}
