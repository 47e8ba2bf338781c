/*
 * Shows a world city's reward shares for one server and city, and lets the player hand a share out
 * to guild members. OpenWnd stores the ids, shows the window and asks WorldMapCityMgr for the
 * award list, with RefreshRewards set as the reply callback; the rows read
 * WorldMapCityMgr.awardList by city id. A row's arrange button sets SelectInfo and opens the
 * member grid, which works with the shared selectUidLIst; confirming sends the give request with
 * the row index and asks for the list again. The selection list lives in WorldMapCityMgr, so this
 * window clears it on arrange, confirm, cancel and hide.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城市奖励的分配（盟主赏赐）：城市的各份奖励与剩余份数；选一份奖励后从本联盟成员中选人分配，
    /// 或查看已分到的成员
    /// </summary>
    public class GUIWndBestow : SLGBasicUIWnd<GUIWndBestow, GUIMonoBestow>
    {
        private int _m_iServerId;
        private int _m_iCityId;
        /// <summary>正在分配或查看的奖励序号</summary>
        private int _m_iAwardIndex = -1;
        /// <summary>
        /// Member list grid, created only when the mono has a bestow grid, so every use checks it
        /// for null.
        /// </summary>
        private GUIWndBestowGrid _m_wGrid;
        /// <summary>
        /// Icon wrappers indexed like wnd.itemList; a slot is null when its row has no icon image,
        /// so RefreshRewards and _onDiscard both skip nulls.
        /// </summary>
        private List<WCGGuiWndSprite> _m_lIcons = new List<WCGGuiWndSprite>();

        /// <summary>正在分配的奖励（成员格子读它的已分配名单与剩余份数）</summary>
        public WorldCityAwardInfo SelectInfo { get; private set; }

        public GUIWndBestow() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBestow.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBestow.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            if (null != wnd.monoBestowGrid)
            {
                _m_wGrid = new GUIWndBestowGrid(wnd.monoBestowGrid);
            }
            for (int i = 0; wnd.itemList != null && i < wnd.itemList.Count; i++)
            {
                GUIMonoBestow.RewardItem _t_item = wnd.itemList[i];
                // Copied on each pass so each lambda captures its own row index; the loop's i is
                // one variable shared by every pass.
                int _t_index = i;
                // A null is added instead of skipping, keeping the icon indices aligned with the
                // rows.
                _m_lIcons.Add(_t_item.imgIcon != null ? new WCGGuiWndSprite(_t_item.imgIcon) : null);
                ALUGUICommon.combineBtnClick(_t_item.btnArrange, (GameObject _go) => OnClickRewardArrange(_t_index));
                ALUGUICommon.combineBtnClick(_t_item.btnView, (GameObject _go) => OnClickRewardView(_t_index));
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnArrange, OnClickArrange);
            ALUGUICommon.combineBtnClick(wnd.btnClosePlayer, OnClickClosePlayer);
            ALUGUICommon.combineBtnClick(wnd.btnCloseView, OnClickCloseView);
        }

        protected override void _onShowWnd()
        {
            // Both sub-panels start closed on each show, and the rows are drawn from whatever
            // award list is already cached, before any new reply arrives.
            ALUGUICommon.setGameObjEnable(wnd.goPlayer, false);
            ALUGUICommon.setGameObjEnable(wnd.goView, false);
            RefreshRewards();
        }

        protected override void _onHideWnd()
        {
            // The selection list is shared through WorldMapCityMgr, so it is emptied on hide to
            // keep picks from carrying into the next open.
            Singleton<WorldMapCityMgr>.instance.selectUidLIst.Clear();
            SelectInfo = null;
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Icon wrappers and the grid are released only here, not on hide, because they are
            // made once per view.
            for (int i = 0; i < _m_lIcons.Count; i++)
            {
                if (_m_lIcons[i] != null)
                {
                    _m_lIcons[i].discard();
                }
            }
            _m_lIcons.Clear();
            if (_m_wGrid != null)
            {
                _m_wGrid.discard();
                _m_wGrid = null;
            }
        }

        /// <summary>
        /// 打开城市 _cityId 的奖励分配：重新向服务器要该城市已分配的名单，收到后刷新
        /// </summary>
        public void OpenWnd(int _serverId, int _cityId)
        {
            // The ids are stored before showWnd because the show hook's RefreshRewards reads
            // _m_iCityId through _awards.
            _m_iServerId = _serverId;
            _m_iCityId = _cityId;
            showWnd();
            _requestAwardInfo();
        }

        private void _requestAwardInfo()
        {
            // Clears the cached list, then installs RefreshRewards as the reply callback before
            // sending the request, so the callback is in place whenever the answer comes.
            Singleton<WorldMapCityMgr>.instance.ClearAwardList();
            Singleton<WorldMapCityMgr>.instance.reqAction = RefreshRewards;
            Singleton<WorldMapCityMgr>.instance.ReqWorldCityAwardInfo(_m_iServerId, _m_iCityId);
        }

        private List<WorldCityAwardInfo> _awards()
        {
            // A missing dictionary or a city with no entry gives a fresh empty list, so callers
            // can compare with Count without null checks; changes to that empty list are not kept.
            Dictionary<int, List<WorldCityAwardInfo>> _t_all = Singleton<WorldMapCityMgr>.instance.awardList;
            List<WorldCityAwardInfo> _t_list;
            if (_t_all != null && _t_all.TryGetValue(_m_iCityId, out _t_list))
            {
                return _t_list;
            }
            return new List<WorldCityAwardInfo>();
        }

        /// <summary>
        /// 各份奖励：奖励的第一个道具的图标与名字，奖励内容，剩余份数；没有的行不显示
        /// </summary>
        public void RefreshRewards()
        {
            if (null == wnd || null == wnd.itemList)
            {
                return;
            }
            List<WorldCityAwardInfo> _t_awards = _awards();
            for (int i = 0; i < wnd.itemList.Count; i++)
            {
                GUIMonoBestow.RewardItem _t_item = wnd.itemList[i];
                // A row counts only when an award sits at its index with a non-zero rewardId; for
                // example three rows and two awards leave the third row blank with both buttons
                // hidden. Arrange also needs remainTimes above 0, while view stays available for a
                // share that is fully given.
                bool _t_has = i < _t_awards.Count && _t_awards[i].rewardId != 0;
                ALUGUICommon.setGameObjEnable(_t_item.btnArrange, _t_has && _t_awards[i].remainTimes > 0);
                ALUGUICommon.setGameObjEnable(_t_item.btnView, _t_has);
                if (!_t_has)
                {
                    ALUGUICommon.setLabelTxt(_t_item.txtName, string.Empty);
                    ALUGUICommon.setLabelTxt(_t_item.txtDec, string.Empty);
                    ALUGUICommon.setLabelTxt(_t_item.txtRemainNum, string.Empty);
                    continue;
                }
                WorldCityAwardInfo _t_award = _t_awards[i];
                // The first item of the reward sets the row's name and icon; the description lists
                // every item on its own line as name x count, e.g. two items give one line for
                // each with its count.
                NormalReward _t_reward = NormalRewardTable.NormalRewardsByKey(_t_award.rewardId);
                string _t_desc = string.Empty;
                for (int j = 0; j < _t_reward.RewardLength; j++)
                {
                    StructRewardItemlList _t_one = _t_reward.Reward(j).Value;
                    Item _t_itemRef = ItemTable.ItemsByKey(_t_one.ItemId);
                    if (j == 0)
                    {
                        ALUGUICommon.setLabelTxt(_t_item.txtName, SLGLanguageSqlite.instance.getLanguage(_t_itemRef.NameKey));
                        if (_m_lIcons[i] != null && _t_itemRef.IconLength > 0)
                        {
                            _m_lIcons[i].setTexture(_t_itemRef.Icon(0).Value.MainId, _t_itemRef.Icon(0).Value.SubId);
                        }
                    }
                    _t_desc = StringUtil.StringBuild(_t_desc, j > 0 ? "\n" : string.Empty,
                        SLGLanguageSqlite.instance.getLanguage(_t_itemRef.NameKey), " x", _t_one.ItemNum);
                }
                ALUGUICommon.setLabelTxt(_t_item.txtDec, _t_desc);
                // Shown as remaining/total, e.g. 2/5.
                ALUGUICommon.setLabelTxt(_t_item.txtRemainNum, StringUtil.StringBuild(_t_award.remainTimes, "/", _t_award.totalTimes));
            }
            // If a share is being arranged, its panel counts are redrawn along with the rows.
            if (SelectInfo != null)
            {
                UpdateArrange();
            }
        }

        /// <summary>
        /// 分配一份奖励：打开成员列表（本联盟成员），已选的名单清空
        /// </summary>
        private void OnClickRewardArrange(int _index)
        {
            // An index past the award count does nothing.
            List<WorldCityAwardInfo> _t_awards = _awards();
            if (_index >= _t_awards.Count)
            {
                return;
            }
            _m_iAwardIndex = _index;
            // SelectInfo refers to the cached award object itself, so changes to its remainTimes
            // also show in the rows on the next redraw.
            SelectInfo = _t_awards[_index];
            Singleton<WorldMapCityMgr>.instance.selectUidLIst.Clear();
            ALUGUICommon.setGameObjEnable(wnd.goPlayer, true);
            // The panel title copies the row's name label, which RefreshRewards filled from the
            // reward's first item.
            ALUGUICommon.setLabelTxt(wnd.txtArrangeTitle, wnd.itemList[_index].txtName != null ? wnd.itemList[_index].txtName.text : string.Empty);
            if (_m_wGrid != null)
            {
                _m_wGrid.showWnd();
                // The grid is shown first and then given the guild's current member list.
                _m_wGrid.SetItemList(Singleton<GuildMgr>.instance.memberList);
            }
            UpdateArrange();
        }

        /// <summary>
        /// 已选人数变化：剩余份数与已选人数
        /// </summary>
        public void UpdateArrange()
        {
            if (SelectInfo == null)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtArrangeNum, StringUtil.StringBuild(SelectInfo.remainTimes, "/", SelectInfo.totalTimes));
            // The tip shows the raw number of picked members.
            ALUGUICommon.setLabelTxt(wnd.txtArrangeTip, Singleton<WorldMapCityMgr>.instance.selectUidLIst.Count);
        }

        /// <summary>
        /// 确认分配：把选中的成员发给服务器，之后重新要名单刷新
        /// </summary>
        private void OnClickArrange(GameObject _go)
        {
            // Nothing is sent without a chosen share and at least one picked member.
            if (SelectInfo == null || _m_iAwardIndex < 0 || Singleton<WorldMapCityMgr>.instance.selectUidLIst.Count == 0)
            {
                return;
            }
            // The request carries server, city and row index; the selection list is cleared only
            // after this call, and the counts are then replaced by a fresh request rather than
            // edited here.
            Singleton<WorldMapCityMgr>.instance.ReqWorldCityGiveAward(_m_iServerId, _m_iCityId, _m_iAwardIndex);
            Singleton<WorldMapCityMgr>.instance.selectUidLIst.Clear();
            SelectInfo = null;
            ALUGUICommon.setGameObjEnable(wnd.goPlayer, false);
            _requestAwardInfo();
        }

        /// <summary>
        /// 查看一份奖励已分到的成员
        /// </summary>
        private void OnClickRewardView(int _index)
        {
            List<WorldCityAwardInfo> _t_awards = _awards();
            if (_index >= _t_awards.Count)
            {
                return;
            }
            string _t_names = string.Empty;
            // Each recipient goes on its own line as [guildcode]name; a null or empty player list
            // leaves the title blank.
            List<WorldCityAwardPlayerInfo> _t_players = _t_awards[_index].playerList;
            for (int i = 0; _t_players != null && i < _t_players.Count; i++)
            {
                _t_names = StringUtil.StringBuild(_t_names, i > 0 ? "\n" : string.Empty, "[", _t_players[i].guildcode, "]", _t_players[i].name);
            }
            ALUGUICommon.setGameObjEnable(wnd.goView, true);
            ALUGUICommon.setLabelTxt(wnd.txtViewTitle, _t_names);
        }

        private void OnClickClosePlayer(GameObject _go)
        {
            // 没有确认的选择作废，剩余份数回到选择前
            if (SelectInfo != null)
            {
                // Adds back one share per picked member; e.g. remainTimes 1 with 2 picks returns
                // to 3.
                SelectInfo.remainTimes += Singleton<WorldMapCityMgr>.instance.selectUidLIst.Count;
            }
            Singleton<WorldMapCityMgr>.instance.selectUidLIst.Clear();
            SelectInfo = null;
            ALUGUICommon.setGameObjEnable(wnd.goPlayer, false);
        }

        private void OnClickCloseView(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.goView, false);
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }
    }
}
