/*
 * Shows a ranking panel with two tabs: the player's own rank, score and reward list, and a
 * leaderboard grid filled from server messages. OpenWnd stores the reward ids, rank and score
 * before showing the window, and the show step reads those fields, so OpenWnd must be used instead
 * of a bare showWnd. While the window is visible, each RANK_SYSTEM message rebuilds rankList and
 * reapplies the tab state. The two toggles share one handler that swaps which content object and
 * grid are shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;
using System.Linq;

namespace SLGGame
{
    public class GUIWndActivityRanking : SLGBasicUIWnd<GUIWndActivityRanking, GUIMonoActivityRanking>
    {
        /// <summary>
        /// Ranks from 1 to this value get the numbered ActivityRank text; any other rank, including
        /// 0 or a negative one, gets the not-on-list text.
        /// </summary>
        private const int Max_RANK_NUM = 100;
        public GUIWndActivityRanking()
            : base(EALUIWndLayer.ADDITION)
        {
 
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivityRanking.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivityRanking.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        int rank;
        int score;
        /// <summary>
        /// Leaderboard rows from the latest RANK_SYSTEM message. The same list object is handed to
        /// the grid, so refilling it in OnRankSystem changes what the grid reads.
        /// </summary>
        List<LeaderBoardPlayerInfo> rankList;

        protected override void _onWndInitDone()
        {
            rankList = new List<LeaderBoardPlayerInfo>();
            _m_lItemWndList = new List<GUIWndSubActivityLeaderBoardItem>();
            if (null != wnd.monoRankingGrid)
            {
                wndRankingGrid = new GUIWndActivityRankingGrid(wnd.monoRankingGrid);
            }
            wnd.togRank.onValueChanged.AddListener(OnValueChangeTog);
            wnd.togReward.onValueChanged.AddListener(OnValueChangeTog);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            if (wndRankingGrid != null)
            {
                wndRankingGrid.showWnd();
            }
            SetStaticData();
            // Registered on show and removed on hide, so leaderboard updates arrive only while the
            // window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.RANK_SYSTEM, OnRankSystem);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.RANK_SYSTEM, OnRankSystem);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            rankList.Clear();
            _m_lItemWndList.Clear();
            rankList = null;
            _m_lItemWndList = null;
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void OnValueChangeTog(bool value)
        {
            // Both toggles call this handler. The toggle switching off passes false and is
            // ignored, so the work runs once per switch, driven by whichever toggle is now on.
            if (value)
            {
                if (wnd.togRank.isOn)
                {
                    if (wndRankingGrid != null)
                    {
                        // Passes the player's rank with the rows because the grid uses it to
                        // highlight the matching row.
                        wndRankingGrid.setItemsList(rankList, rank);
                        wndRankingGrid.moveToTop();
                        wndRankingGrid.showWnd();
                    }
                    ALUGUICommon.setGameObjDisable(wnd.goReward);
                    ALUGUICommon.setGameObjEnable(wnd.goRank);
                }
                if (wnd.togReward.isOn)
                {
                    if (wndRankingGrid != null)
                    {
                        wndRankingGrid.hideWnd();
                    }
                    ALUGUICommon.setGameObjDisable(wnd.goRank);
                    ALUGUICommon.setGameObjEnable(wnd.goReward);
                }
            }
        }

        List<int> refRankRewardIdList;
        public void OpenWnd(List<int> _refRankRewardIdList, int _rank, int _score)
        {
            refRankRewardIdList = _refRankRewardIdList;
            rank = _rank;
            score = _score;
            showWnd();
        }

        GUIWndActivityRankingGrid wndRankingGrid;
        /// <summary>
        /// For example, rank 5 gives the ActivityRank text formatted with 5, while rank 0 or 150
        /// gives RankNotOnTheList. Setting verticalNormalizedPosition to 1 scrolls the reward list
        /// back to its top.
        /// </summary>
        private void SetStaticData()
        {
            string txtInfo="";
            if (rank > 0 && rank <= Max_RANK_NUM)
            {
                txtInfo = SLGLanguageSqlite.instance.getLanguage("ActivityRank", rank);
            }
            else
            {
                txtInfo = SLGLanguageSqlite.instance.GetLanguage("RankNotOnTheList");
            }
            ALUGUICommon.setLabelTxt(wnd.txtRank, txtInfo);
            ALUGUICommon.setLabelTxt(wnd.txtScore, score);
            SetRankReward();
            wnd.scrollGo.verticalNormalizedPosition = 1;
        }

        private void SetRankList()
        {
            // Calls the handler directly as well, because setting isOn to the value it already has
            // raises no onValueChanged event.
            wnd.togReward.isOn = true;
            OnValueChangeTog(true);
        }

        List<GUIWndSubActivityLeaderBoardItem> _m_lItemWndList;
        /// <summary>
        /// Reuses pooled item windows. With 5 pooled items and 3 reward ids, items 0 to 2 get data
        /// and are shown, and items 3 and 4 are hidden. With 7 ids, 2 new items are created.
        /// refRankRewardIdList must be non-null, which OpenWnd provides.
        /// </summary>
        void SetRankReward()
        {
            GUIWndSubActivityLeaderBoardItem wnd = null;
            for (int i = 0; i < refRankRewardIdList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    wnd = addItemWnd();
                    if (wnd == null)
                        continue;
                    _m_lItemWndList.Add(wnd);
                }
                wnd = _m_lItemWndList[i];
                wnd.SetData(refRankRewardIdList[i]);
                wnd.showWnd();
            }

            for (int i = refRankRewardIdList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        /**
         * @brief 添加道具窗口
         */
        private GUIWndSubActivityLeaderBoardItem addItemWnd()
        {
            var itemMono = GameObject.Instantiate(wnd.monoReward);
            var itemWnd = new GUIWndSubActivityLeaderBoardItem(itemMono);
            // SetParent keeps the world transform by default, so the local position and scale are
            // reset to place the item at its parent's origin and size.
            itemWnd.wnd.transform.SetParent(wnd.goRewardParent.transform);
            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = Vector3.one;
            itemWnd.showWnd();
            return itemWnd;
        }

        void OnRankSystem(object _obj)
        {
            SlgMsgRankSystem info = (SlgMsgRankSystem)_obj;
            // The list is cleared before refilling, so repeated messages replace rows instead of
            // appending them.
            rankList.Clear();
            for (int i = 0; i < info.recordList.Count; i++)
            {
                // This local named rank is one row record, and the field rank is left untouched.
                LeaderBoardPlayerInfo rank = new LeaderBoardPlayerInfo();
                rank.rank = info.recordList[i].getRank();
                rank.name = info.recordList[i].getName();
                rank.guildName = info.recordList[i].getGuildName();
                rank.value = info.recordList[i].getValue();
                rankList.Add(rank);
            }
            SetRankList();
        }
    }
}
