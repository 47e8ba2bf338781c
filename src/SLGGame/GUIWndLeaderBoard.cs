/*
 * Drives a ranking window with three group tabs (player, guild, arena) and one row of sub-tabs per
 * group, each sub-tab mapped to a RankSystemType. Every selection goes through _selectRank. It
 * shows the group's sub-tab row and sets the tabs in code, with _m_bSetToggle blocking the change
 * events this raises. It then asks LeaderBoardMgr for that ranking. The reply callback calls
 * RefreshRank only if the window is still open on the same ranking, and RefreshRank hands a copy
 * of the rows to the grid child and the owner's rank to the detail child. The chosen ranking
 * survives hide and show.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 排行榜界面：玩家（战力、军衔、实力）、公会（实力、势力）、竞技场三组页签，
    /// 选中一个榜就向服务器要一次排名，列表显示榜上的行，下方显示自己（或自己公会）的名次
    /// </summary>
    public class GUIWndLeaderBoard : SLGBasicUIWnd<GUIWndLeaderBoard, GUIMonoLeaderBoard>
    {
        /// <summary>
        /// Both child wrappers stay null when the prefab lacks their mono, so each use is guarded.
        /// </summary>
        private GUIWndLeaderBoardGrid _m_wGrid;
        private GUIWndLeaderBoardDetail _m_wDetail;

        /// <summary>
        /// Never reset on hide, so it decides which ranking the window reopens on.
        /// </summary>
        private RankSystemType _m_vCurToggle = RankSystemType.PlayerFightPowerRank;
        /// <summary>列表里的行数（跳到名次时用）</summary>
        private int _m_vRowCount;
        /// <summary>代码设置页签时不响应页签事件</summary>
        private bool _m_bSetToggle;

        public GUIWndLeaderBoard() : base(EALUIWndLayer.NORMAL) { }

        /// <summary>当前显示的榜</summary>
        public RankSystemType CurToggle
        {
            get { return _m_vCurToggle; }
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoLeaderBoard.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoLeaderBoard.objName; }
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

            if (null != wnd.LeaderBoardGridMono)
            {
                _m_wGrid = new GUIWndLeaderBoardGrid(wnd.LeaderBoardGridMono);
            }
            if (null != wnd.LeaderBoardDetail)
            {
                _m_wDetail = new GUIWndLeaderBoardDetail(wnd.LeaderBoardDetail);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);

            // Group tabs open their group's default ranking: fight power for players, guild
            // strength for guilds and bronze arena for the arena. tgTopPower, tgGuildPower and
            // tgBronzeArena pick the same types again.
            _addToggle(wnd.tgPerson, () => _selectRank(RankSystemType.PlayerFightPowerRank));
            _addToggle(wnd.tgGuild, () => _selectRank(RankSystemType.GuildStrengthRank));
            _addToggle(wnd.tgArena, () => _selectRank(RankSystemType.BronzeArena));
            _addToggle(wnd.tgTopPower, () => _selectRank(RankSystemType.PlayerFightPowerRank));
            _addToggle(wnd.tgRank, () => _selectRank(RankSystemType.PlayerMilitaryPowerRank));
            _addToggle(wnd.tgDonate, () => _selectRank(RankSystemType.PlayerStrengthRank));
            _addToggle(wnd.tgGuildPower, () => _selectRank(RankSystemType.GuildStrengthRank));
            _addToggle(wnd.tgGuildForce, () => _selectRank(RankSystemType.GuildForceRank));
            _addToggle(wnd.tgBronzeArena, () => _selectRank(RankSystemType.BronzeArena));
        }

        protected override void _onShowWnd()
        {
            // The grid is shown again here because _onHideWnd hid it.
            if (null != _m_wGrid)
            {
                _m_wGrid.showWnd();
            }
            // 再次打开（如看完玩家信息回来）时停在原来的榜上
            _selectRank(_m_vCurToggle);
        }

        protected override void _onHideWnd()
        {
            if (null != _m_wGrid)
            {
                _m_wGrid.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (null != _m_wGrid)
            {
                _m_wGrid.resetWnd();
            }
            if (null != _m_wDetail)
            {
                _m_wDetail.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGrid)
            {
                _m_wGrid.discard();
                _m_wGrid = null;
            }
            if (null != _m_wDetail)
            {
                _m_wDetail.discard();
                _m_wDetail = null;
            }
        }

        /// <summary>
        /// 把列表移到第 _rank 名（从 1 开始）那一行
        /// </summary>
        public void GoToIndex(int _rank)
        {
            if (null == _m_wGrid)
            {
                return;
            }
            // With zero or one row there is nothing to scroll, and with one row the division below
            // would be by zero.
            if (_m_vRowCount <= 1)
            {
                _m_wGrid.moveToRealTop();
                return;
            }
            // Rate 1 is the top and 0 the bottom. Example: with 11 rows, rank 1 gives 1, rank 11
            // gives 0 and rank 6 gives 1 - 5/10 = 0.5; Clamp01 holds ranks outside 1..rows, such
            // as 0 or 20, at an end.
            float _t_rate = 1f - (float)(_rank - 1) / (_m_vRowCount - 1);
            _m_wGrid.moveToVerticalRate(Mathf.Clamp01(_t_rate));
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void _addToggle(Toggle _toggle, System.Action _onSelect)
        {
            if (null == _toggle)
            {
                return;
            }
            // Fires for both on and off; only a switch to on that code didn't make reaches
            // _onSelect, because code sets _m_bSetToggle first.
            _toggle.onValueChanged.AddListener(_isOn =>
            {
                if (_isOn && !_m_bSetToggle)
                {
                    _onSelect();
                }
            });
        }

        private static LeaderBoardType _boardTypeOf(RankSystemType _type)
        {
            // BronzeArena is picked out first; every other type becomes Guild or Player depending
            // on LeaderBoardMgr.IsGuildRank.
            if (_type == RankSystemType.BronzeArena)
            {
                return LeaderBoardType.Arena;
            }
            return LeaderBoardMgr.IsGuildRank(_type) ? LeaderBoardType.Guild : LeaderBoardType.Player;
        }

        private Toggle _toggleOf(RankSystemType _type)
        {
            switch (_type)
            {
                case RankSystemType.PlayerFightPowerRank: return wnd.tgTopPower;
                case RankSystemType.PlayerMilitaryPowerRank: return wnd.tgRank;
                case RankSystemType.PlayerStrengthRank: return wnd.tgDonate;
                case RankSystemType.GuildStrengthRank: return wnd.tgGuildPower;
                case RankSystemType.GuildForceRank: return wnd.tgGuildForce;
                // Any type not listed above, including BronzeArena, lights the bronze arena tab.
                default: return wnd.tgBronzeArena;
            }
        }

        /// <summary>
        /// 选中一个榜：页签跟着切换，向服务器要排名，回来时如果还在这个榜上就刷新
        /// </summary>
        private void _selectRank(RankSystemType _type)
        {
            _m_vCurToggle = _type;
            LeaderBoardType _t_board = _boardTypeOf(_type);

            // 先显示该榜的排名页签，再点亮其页签：页签在其组中
            ALUGUICommon.setGameObjEnable(wnd.goPlayerToggle, _t_board == LeaderBoardType.Player);
            ALUGUICommon.setGameObjEnable(wnd.goGuildToggle, _t_board == LeaderBoardType.Guild);
            ALUGUICommon.setGameObjEnable(wnd.goArenaToggle, _t_board == LeaderBoardType.Arena);

            // Setting isOn raises onValueChanged at once; without this flag that event would call
            // _selectRank again from inside itself.
            _m_bSetToggle = true;
            Toggle _t_boardToggle = _t_board == LeaderBoardType.Player ? wnd.tgPerson : (_t_board == LeaderBoardType.Guild ? wnd.tgGuild : wnd.tgArena);
            if (null != _t_boardToggle)
            {
                _t_boardToggle.isOn = true;
            }
            Toggle _t_rankToggle = _toggleOf(_type);
            if (null != _t_rankToggle)
            {
                _t_rankToggle.isOn = true;
            }
            _m_bSetToggle = false;

            // Replies can arrive after the user has switched rankings or closed the window; the
            // check drops those late replies.
            Singleton<LeaderBoardMgr>.instance.ReqRank(_type, () =>
            {
                if (isShow && _m_vCurToggle == _type)
                {
                    RefreshRank();
                }
            });
        }

        /// <summary>
        /// 列表拿的是排名的副本：列表重置时会清空自己的表
        /// </summary>
        private void RefreshRank()
        {
            LeaderBoardMgr _t_mgr = Singleton<LeaderBoardMgr>.instance;
            // Read once for whichever board is shown; the arena case passes it to
            // RefreshPlayerDetail with LeaderBoardType.Arena.
            int _t_ownerRank = _t_mgr.GetOwnerRank(_m_vCurToggle);
            switch (_boardTypeOf(_m_vCurToggle))
            {
                case LeaderBoardType.Player:
                    {
                        List<LeaderBoardPlayerInfo> _t_list = new List<LeaderBoardPlayerInfo>(_t_mgr.GetPlayerRankList(_m_vCurToggle));
                        // The row count is kept so GoToIndex can turn a rank into a scroll rate.
                        _m_vRowCount = _t_list.Count;
                        if (null != _m_wGrid)
                        {
                            _m_wGrid.RefreshList(_t_list);
                        }
                        if (null != _m_wDetail)
                        {
                            _m_wDetail.RefreshPlayerDetail(_t_ownerRank, LeaderBoardType.Player);
                        }
                    }
                    break;
                case LeaderBoardType.Guild:
                    {
                        List<LeaderBoardGuildInfo> _t_list = new List<LeaderBoardGuildInfo>(_t_mgr.GetGuildRankList(_m_vCurToggle));
                        _m_vRowCount = _t_list.Count;
                        if (null != _m_wGrid)
                        {
                            _m_wGrid.RefreshList(_t_list);
                        }
                        if (null != _m_wDetail)
                        {
                            _m_wDetail.RefreshGuildDetail(_t_ownerRank, LeaderBoardType.Guild);
                        }
                    }
                    break;
                case LeaderBoardType.Arena:
                    {
                        // Arena rows come from ArenaMgr.RankList rather than LeaderBoardMgr, while
                        // the owner rank above still comes from LeaderBoardMgr.
                        List<GC2GS.GC2GS_Arena1OpponestInfo> _t_list = new List<GC2GS.GC2GS_Arena1OpponestInfo>(Singleton<ArenaMgr>.instance.RankList);
                        _m_vRowCount = _t_list.Count;
                        if (null != _m_wGrid)
                        {
                            _m_wGrid.RefreshList(_t_list);
                        }
                        if (null != _m_wDetail)
                        {
                            _m_wDetail.RefreshPlayerDetail(_t_ownerRank, LeaderBoardType.Arena);
                        }
                    }
                    break;
            }
        }
    }
}
