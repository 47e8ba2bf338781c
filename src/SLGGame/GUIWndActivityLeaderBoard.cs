/*
 * Shows a scrollable list of rank reward rows for a points activity. OpenWnd copies the reward ids
 * and shows the window, and the show hook then builds the rows and scrolls to the top. Rows are
 * created on demand and kept in _m_lItemWndList across openings, so row i always displays the i-th
 * id. Rows left over from a longer earlier list are hidden rather than destroyed, and they are
 * only released when the window is discarded.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Rank reward list of a points activity: one row per rank reward id, rows pooled and reused
    /// by index. It opens scrolled to the top.
    /// </summary>
    public class GUIWndActivityLeaderBoard : SLGBasicUIWnd<GUIWndActivityLeaderBoard, GUIMonoActivityLeaderBoard>
    {
        /// <summary>
        /// Ids for the current opening, in display order; SetRankReward reads them on every show.
        /// </summary>
        private List<int> refRankRewardIdList = new List<int>();
        /// <summary>
        /// Row pool that SetRankReward grows but never shrinks; entry i displays
        /// refRankRewardIdList[i] while i is below the id count.
        /// </summary>
        private List<GUIWndSubActivityLeaderBoardItem> _m_lItemWndList = new List<GUIWndSubActivityLeaderBoardItem>();

        public GUIWndActivityLeaderBoard() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoActivityLeaderBoard.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityLeaderBoard.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetRankReward();
            // A normalized position of 1 is the top of a vertical ScrollRect, so each opening
            // starts at the first rank.
            if (wnd.scrollGo != null)
            {
                wnd.scrollGo.verticalNormalizedPosition = 1;
            }
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].discard();
            }
            _m_lItemWndList.Clear();
        }

        /// <summary>
        /// The ids are copied, so the caller may reuse its list.
        /// </summary>
        public void OpenWnd(List<int> _refRankRewardIdList)
        {
            // Cleared before copying, so a null argument opens an empty list and every pooled row
            // gets hidden.
            refRankRewardIdList.Clear();
            if (_refRankRewardIdList != null)
            {
                refRankRewardIdList.AddRange(_refRankRewardIdList);
            }
            showWnd();
        }

        private void SetRankReward()
        {
            GUIWndSubActivityLeaderBoardItem itemWnd = null;
            // Example: with 3 pooled rows and 5 ids, rows 0 to 2 are reused and 2 new rows are
            // cloned; with 5 rows and 2 ids, the second loop hides rows 2 to 4.
            for (int i = 0; i < refRankRewardIdList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    itemWnd = addItemWnd();
                    if (itemWnd == null)
                        continue;
                    _m_lItemWndList.Add(itemWnd);
                }
                itemWnd = _m_lItemWndList[i];
                itemWnd.SetData(refRankRewardIdList[i]);
                itemWnd.showWnd();
            }
            for (int i = refRankRewardIdList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        /// <summary>
        /// Clones the row template under goReward, at its origin with unit scale.
        /// </summary>
        private GUIWndSubActivityLeaderBoardItem addItemWnd()
        {
            GUIMonoSubActivityLeaderBoardItem itemMono = GameObject.Instantiate(wnd.monoReward);
            GUIWndSubActivityLeaderBoardItem itemWnd = new GUIWndSubActivityLeaderBoardItem(itemMono);
            // SetParent keeps the world position by default, so the local position and scale are
            // reset afterwards to place the clone inside goReward's space.
            itemWnd.wnd.transform.SetParent(wnd.goReward.transform);
            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = Vector3.one;
            itemWnd.showWnd();
            return itemWnd;
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
