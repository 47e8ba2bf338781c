/*
 * Implements the military rank browser window, which pages through rank records by id and shows
 * them in a fixed set of rank item sub-windows. When the window is shown, it starts at the
 * player's own ExploitId, clamped into 1..Count-1. RefreshUi gives item i the id start+i. The left
 * and right buttons move the start id and then re-run HideBtn against the new currentId. The item
 * sub-windows are created once in _onWndInitDone and are only released in _onDiscard.
 */
namespace SLGGame {
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class GUIWndMilitaryRank : SLGBasicUIWnd<GUIWndMilitaryRank, GUIMonoMilitaryRank> {
        private SLGGame.RefData.MilitaryRankDoc refData;
        /// <summary>
        /// First rank id passed to RefreshUi. The arrows and HideBtn read it, so it must be updated
        /// before HideBtn runs.
        /// </summary>
        private int currentId;
        private List<GUIWndMilitaryRankItem> rankItems;
        public GUIWndMilitaryRank() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            this.rankItems = new List<GUIWndMilitaryRankItem>();
        }

        /// <summary>
        /// Clamps an id to 1..Count-1. For example, with a table Count of 10, id 0 becomes 1 and id
        /// 12 becomes 9.
        /// </summary>
        private int GetFristId(int _id)
        {
            return Mathf.Clamp(_id, 1, SLGGame.RefData.MilitaryRankDocTable.Count - 1);
        }

        /// <summary>
        /// The left arrow is hidden at id 1 and the right arrow at Count-1, which are the two clamp
        /// limits used by the click handlers.
        /// </summary>
        private void HideBtn()
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.leftBtn, this.currentId != 1);
            GarvaFen.ALUGUICommon.setGameObjEnable(base.wnd.rightBtn, this.currentId != SLGGame.RefData.MilitaryRankDocTable.Count - 1);
        }

        private void IntWin()
        {
            this.currentId = this.GetFristId(Singleton<CharacterMgr>.instance.ExploitId);
            this.HideBtn();
            this.RefreshUi(this.currentId);
        }

        /// <summary>
        /// Each item shows a consecutive id, so with two items and id 4 they show ranks 4 and 5.
        /// </summary>
        private void RefreshUi(int id)
        {
            for (int i = 0; i < this.rankItems.Count; i++)
            {
                GUIWndMilitaryRankItem item = this.rankItems[i];
                item.showWnd();
                item.InitWin(id + i);
            }
        }

        private void _onClickCloseBtn(GameObject go)
        {
            this.hideWnd();
        }

        private void _onClickLeftBtn(GameObject go)
        {
            // Steps back two ids but never below 1. For example, 5 goes to 3 and 2 goes to 1. At 1
            // the target equals currentId, so nothing changes.
            int targetId = (this.currentId - 2) <= 0 ? 1 : (this.currentId - 2);
            if (targetId != this.currentId)
            {
                this.RefreshUi(targetId);
                this.currentId = targetId;
                this.HideBtn();
            }
        }

        private void _onClickRightBtn(GameObject go)
        {
            // Steps forward one id, capped at Count-1. At the cap the target equals currentId and
            // the click does nothing.
            int targetId = (this.currentId + 1) >= SLGGame.RefData.MilitaryRankDocTable.Count ? (SLGGame.RefData.MilitaryRankDocTable.Count - 1) : (this.currentId + 1);
            if (targetId != this.currentId)
            {
                this.RefreshUi(targetId);
                this.currentId = targetId;
                this.HideBtn();
            }
        }

        protected override string _monoAssetPath =>
            GUIMonoMilitaryRank.assetPath;

        protected override string _monoObjName =>
            GUIMonoMilitaryRank.objName;

        protected override GarvaFen.ALResourceCore _resourceCore =>
            SLGGameResModule.instance;
        protected override void _onWndInitDone()
        {
            if (null != base.wnd)
            {
                // Wraps each rank item mono placed in the prefab. The number of rank items shown
                // per page equals the count of these monos.
                for (int i = 0; i < base.wnd.rankItem.Count; i++)
                {
                    GUIWndMilitaryRankItem item = new GUIWndMilitaryRankItem(base.wnd.rankItem[i]);
                    this.rankItems.Add(item);
                }
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.closeBtn, new Action<GameObject>(this._onClickCloseBtn));
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.leftBtn, new Action<GameObject>(this._onClickLeftBtn));
                GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.rightBtn, new Action<GameObject>(this._onClickRightBtn));
            }
        }

        protected override void _onShowWnd()
        {
            this.IntWin();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < this.rankItems.Count; i++)
            {
                GUIWndMilitaryRankItem item = this.rankItems[i];
                item.discard();
            }
            this.rankItems.Clear();
        }
    }
}
