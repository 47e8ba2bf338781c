/*
 * Shows a guild leaderboard popup with the caller's rank and score, the top three guilds and a
 * list of rank reward rows. OpenWnd only stores the rank, score and reward ids and subscribes to
 * the RANK_GUILD_SYSTEM message. The window is shown when that message arrives, after its records
 * are copied into rankList and sorted by rank. Showing the window runs SetRankList, which fills
 * the labels, the three podium slots and the reward rows, then selects the reward tab. Hiding the
 * window unsubscribes from the message.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIWndActivityGuildRanking : SLGBasicUIWnd<GUIWndActivityGuildRanking, GUIMonoActivityGuildRanking>
    {
        /// <summary>
        /// Ranks 1 through 10 get the numbered ActivityRank text in SetData; any other value, such
        /// as 0 or 11, shows the RankNotOnTheList text.
        /// </summary>
        private const int Max_RANK_NUM = 10;

        private int rank;

        private int score;

        /// <summary>
        /// Guild records from the latest RANK_GUILD_SYSTEM message, sorted by ascending rank; only
        /// the first three feed the podium slots.
        /// </summary>
        private List<LeaderBoardGuildInfo> rankList;

        private List<int> refRankRewardIdList;

        /// <summary>
        /// Pool of reward rows reused across refreshes; rows beyond the current reward count are
        /// hidden, not destroyed.
        /// </summary>
        private List<GUIWndSubActivityLeaderBoardItem> _m_lItemWndList;

        /// <summary>
        /// Flag sprite wrappers for podium slots 0, 1 and 2, created once in _onWndInitDone from
        /// each slot's flag image.
        /// </summary>
        private WCGGuiWndSprite firstFlagIcon;

        private WCGGuiWndSprite secondFlagIcon;

        private WCGGuiWndSprite thirdFlagIcon;

        public GUIWndActivityGuildRanking() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            rankList = new List<LeaderBoardGuildInfo>();
        }

        /* Protected Methods or Derived Virtual Function */
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivityGuildRanking.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivityGuildRanking.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndSubActivityLeaderBoardItem>();
            // The podium code indexes guildInfoList[0] to [2] directly, so with fewer than three
            // entries init stops here, leaving the flag sprites, tab handlers and close button
            // unset.
            if (wnd.guildInfoList == null || wnd.guildInfoList.Count < 3)
            {
                Debug.LogError("排行榜公会信息没有关联，请检查下GuildInfoList组建");
                return;
            }
            firstFlagIcon = new WCGGuiWndSprite(wnd.guildInfoList[0].imgFlag);
            secondFlagIcon = new WCGGuiWndSprite(wnd.guildInfoList[1].imgFlag);
            thirdFlagIcon = new WCGGuiWndSprite(wnd.guildInfoList[2].imgFlag);
            // Both toggles share one handler, which sets both panels from the toggles' current
            // states.
            wnd.togRank.onValueChanged.AddListener(OnValueChangeTog);
            wnd.togReward.onValueChanged.AddListener(OnValueChangeTog);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetRankList();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.RANK_GUILD_SYSTEM, OnRankGuildSystem);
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

        /* Event Callbacks*/
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnValueChangeTog(bool value)
        {
            // Only a true value refreshes the panels; each panel follows its own toggle's isOn, so
            // the reward panel is visible exactly when togReward is on.
            if (value)
            {
                ALUGUICommon.setGameObjEnable(wnd.goReward, wnd.togReward.isOn);
                ALUGUICommon.setGameObjEnable(wnd.goRank, wnd.togRank.isOn);
            }
        }

        /// <summary>
        /// Does not show the window itself: the RANK_GUILD_SYSTEM handler fills rankList and calls
        /// showWnd once the data arrives.
        /// </summary>
        public void OpenWnd(List<int> _refRankRewardIdList, int _rank, int _score)
        {
            refRankRewardIdList = _refRankRewardIdList;
            rank = _rank;
            score = _score;
            SlgMsgSend.RegisterMsg(SlgMsgType.RANK_GUILD_SYSTEM, OnRankGuildSystem);
        }

        private void SetData()
        {
            string _tipsString = "";
            if (rank > 0 && rank <= Max_RANK_NUM)
                _tipsString = SLGLanguageSqlite.instance.getLanguage("ActivityRank", rank);
            else
                _tipsString = SLGLanguageSqlite.instance.GetLanguage("RankNotOnTheList");
            ALUGUICommon.setLabelTxt(wnd.txtRank, _tipsString);
            ALUGUICommon.setLabelTxt(wnd.txtScore, score);
            SetGuildRank();
            SetRankReward();
            // Scrolls the reward list back to the top, since 1 is the top in Unity's normalized
            // vertical scroll position.
            wnd.scrollGo.verticalNormalizedPosition = 1;
        }

        /// <summary>
        /// 设置排行榜数据
        /// </summary>
        private void SetRankList()
        {
            SetData();
            // Forces the reward tab on each show. The handler is also called directly because
            // setting isOn to a value it already has raises no onValueChanged event in Unity.
            wnd.togReward.isOn = true;
            OnValueChangeTog(true);
        }

        private void SetGuildRank()
        {
            // Each slot shows its placeholder when no guild holds that place; for example, with
            // two records, slots 0 and 1 show guild data and slot 2 shows the placeholder.
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[0].goNone, rankList.Count < 1);
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[0].goGuild, rankList.Count > 0);
            if (rankList.Count > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[0].txtGuildName, rankList[0].guildName);
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[0].txtGuildScore, rankList[0].value);
                TransitionUtil.SetGuildFlagIcon(rankList[0].flagInfo, firstFlagIcon);
            }
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[1].goNone, rankList.Count < 2);
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[1].goGuild, rankList.Count > 1);
            if (rankList.Count > 1)
            {
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[1].txtGuildName, rankList[1].guildName);
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[1].txtGuildScore, rankList[1].value);
                TransitionUtil.SetGuildFlagIcon(rankList[1].flagInfo, secondFlagIcon);
            }
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[2].goNone, rankList.Count < 3);
            ALUGUICommon.setGameObjEnable(wnd.guildInfoList[2].goGuild, rankList.Count > 2);
            if (rankList.Count > 2)
            {
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[2].txtGuildName, rankList[2].guildName);
                ALUGUICommon.setLabelTxt(wnd.guildInfoList[2].txtGuildScore, rankList[2].value);
                TransitionUtil.SetGuildFlagIcon(rankList[2].flagInfo, thirdFlagIcon);
            }
        }

        private void SetRankReward()
        {
            GUIWndSubActivityLeaderBoardItem _wnd = null;
            // Grows the pool on demand. With 5 reward ids and 3 pooled rows, rows 3 and 4 are
            // instantiated, then all 5 are filled and shown. With 2 ids, the second loop hides
            // rows 2 onward.
            for (int i = 0; i < refRankRewardIdList.Count; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    _wnd = addItemWnd();
                    if (_wnd == null)
                        continue;
                    _m_lItemWndList.Add(_wnd);
                }
                _wnd = _m_lItemWndList[i];
                _wnd.SetData(refRankRewardIdList[i]);
                _wnd.showWnd();
            }
            for (int i = refRankRewardIdList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        private GUIWndSubActivityLeaderBoardItem addItemWnd()
        {
            // Clones the row template, parents it under the reward container and resets position
            // to zero and scale to one, so the row sits at the container's local origin.
            GUIMonoSubActivityLeaderBoardItem _mono = GameObject.Instantiate(wnd.monoReward);
            GUIWndSubActivityLeaderBoardItem _wnd = new GUIWndSubActivityLeaderBoardItem(_mono);
            _wnd.wnd.transform.SetParent(wnd.goRewardParent.transform);
            _wnd.wnd.transform.localPosition = Vector3.zero;
            _wnd.wnd.transform.localScale = Vector3.one;
            _wnd.showWnd();
            return _wnd;
        }

        private void OnRankGuildSystem(System.Object _obj)
        {
            SlgMsgRankGuildSystem msg = (SlgMsgRankGuildSystem)_obj;
            // Recreates the list if _onDiscard has set it to null.
            if (rankList == null)
            {
                rankList = new List<LeaderBoardGuildInfo>();
            }
            // Each message replaces the previous records instead of merging with them.
            rankList.Clear();
            for (int i = 0; i < msg.recordList.Count; i++)
            {
                LeaderBoardGuildInfo _leaderboardInfo = new LeaderBoardGuildInfo();
                _leaderboardInfo.rank = msg.recordList[i].getRank();
                _leaderboardInfo.guildCode = msg.recordList[i].getGuildCode();
                _leaderboardInfo.guildName = msg.recordList[i].getGuildName();
                _leaderboardInfo.flagInfo = msg.recordList[i].getFlagInfo();
                _leaderboardInfo.guildLevel = msg.recordList[i].getLevel();
                _leaderboardInfo.value = msg.recordList[i].getValue();
                rankList.Add(_leaderboardInfo);
            }
            // Orders by ascending rank, so records with ranks 3, 1, 2 become 1, 2, 3 and match
            // podium slots first to third.
            rankList.Sort(SortGuildRank);
            // Showing runs _onShowWnd, which redraws everything from the new rankList.
            this.showWnd();
        }

        private int SortGuildRank(LeaderBoardGuildInfo g1, LeaderBoardGuildInfo g2)
        {
            return g1.rank.CompareTo(g2.rank);
        }
    }
}
