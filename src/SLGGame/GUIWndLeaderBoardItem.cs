/*
 * Drives one row of a leaderboard grid, filling the same widgets from one of three data kinds:
 * player entries, guild entries and arena opponent entries. Each RefreshItem overload stores its
 * record and sets the row type that OnClickView later switches on. It then picks a background, a
 * rank badge or number, an avatar or guild flag, the name, the level and an abbreviated score. The
 * sub-widgets are built once in _onWndInitDone, and only when their Unity objects are assigned, so
 * each later use checks them for null. _onReset releases textures but keeps the wrappers, while
 * _onDiscard destroys and clears them.
 */
using UnityEngine;
using GC2GS;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Grid item wrapper over GUIMonoLeaderBoardItem. A refresh overwrites only the record field of
    /// its own type, so records stored by earlier refreshes of other types stay in their fields;
    /// _m_vGridType decides which one is acted on.
    /// </summary>
    public class GUIWndLeaderBoardItem : _ATALUGUIBasicGridItemWnd<GUIMonoLeaderBoardItem>  // 排行榜列表Item
    {
        /// <summary>
        /// Row background; each RefreshItem chooses its texture from RankBg0 to RankBg4.
        /// </summary>
        private WCGGuiWndSprite _m_sBg;
        /// <summary>
        /// Badge sprite used for ranks 3 and below; for higher ranks it is hidden and txtRank shows
        /// the number instead.
        /// </summary>
        private WCGGuiWndSprite _m_sRank;
        /// <summary>
        /// Avatar image, shown for player and arena rows and hidden for guild rows, where the guild
        /// flag takes its place.
        /// </summary>
        private WCGGuiWndSprite _m_sIcon;
        /// <summary>
        /// Visible only on guild rows; the player and arena refreshes hide it.
        /// </summary>
        private GUIWndSubGuildFlag _m_wGuildFlag;    // 军团旗帜

        /// <summary>
        /// Set by every RefreshItem overload and read by OnClickView to choose which stored record
        /// to act on; before any refresh it holds the enum's zero value.
        /// </summary>
        private LeaderBoardType _m_vGridType;   // 排行榜类型
        private LeaderBoardPlayerInfo _m_vPlayerInfo;  // 玩家排行榜数据
        private LeaderBoardGuildInfo _m_vGuildInfo;    // 军团排行榜数据
        /// <summary>
        /// Arena rows read uid, rank, icon, name, level and power through getter methods rather
        /// than fields.
        /// </summary>
        private GC2GS_Arena1OpponestInfo _m_vArenaInfo;      // 竞技场排行榜数据

        /// <summary>
        /// Title badge, given a player uid or a guild id depending on the row type, and shown or
        /// hidden together with the row.
        /// </summary>
        private GUIWndSubTitleIcon _m_vTitleIcon;

        public GUIWndLeaderBoardItem(GUIMonoLeaderBoardItem _wnd) : base(_wnd)
        { }

        /// <summary>
        /// Each optional Unity reference is wrapped in its helper only when the prefab assigns it;
        /// a missing one leaves the field null, and every later use of these fields checks for
        /// that. btnView is bound without a check.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgBg)
            {
                _m_sBg = new WCGGuiWndSprite(wnd.imgBg);
            }

            if (null != wnd.imgRank)
            {
                _m_sRank = new WCGGuiWndSprite(wnd.imgRank);
            }

            if (null != wnd.imgPlayer)
            {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgPlayer);
            }

            if (null != wnd.monoGuildFlag)
            {
                _m_wGuildFlag = new GUIWndSubGuildFlag(wnd.monoGuildFlag);
            }

            if(null != wnd.monoTitleIcon)
            {
                _m_vTitleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }


        /// <summary>
        /// The title badge is the only sub-widget that receives the row's show and hide calls; the
        /// sprites and flag are shown or hidden per row type in RefreshItem.
        /// </summary>
        protected override void _onShowWnd()
        {
            if(null != _m_vTitleIcon)
            {
                _m_vTitleIcon.showWnd();
            }
        }

        protected override void _onHideWnd()
        {
            if(null != _m_vTitleIcon)
            {
                _m_vTitleIcon.hideWnd();
            }
        }

        /// <summary>
        /// Drops sprite textures and resets the flag and badge but keeps the wrapper objects, so a
        /// following RefreshItem can reuse them; _onDiscard, by contrast, destroys them.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_sBg != null)
            {
                _m_sBg.discardTexture();
            }

            if (_m_sRank != null)
            {
                _m_sRank.discardTexture();
            }

            if (_m_sIcon != null)
            {
                _m_sIcon.discardTexture();
            }

            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.resetWnd();
            }

            if(null != _m_vTitleIcon)
            {
                _m_vTitleIcon.resetWnd();
            }
        }

        /// <summary>
        /// Destroys each wrapper and nulls its field, so the null checks elsewhere turn later calls
        /// into no-ops instead of touching discarded objects.
        /// </summary>
        protected override void _onDiscard()
        {
            if (_m_sBg != null)
            {
                _m_sBg.discard();
                _m_sBg = null;
            }

            if (_m_sRank != null)
            {
                _m_sRank.discard();
                _m_sRank = null;
            }

            if (_m_sIcon != null)
            {
                _m_sIcon.discard();
                _m_sIcon = null;
            }

            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.discard();
                _m_wGuildFlag = null;
            }

            if(null != _m_vTitleIcon)
            {
                _m_vTitleIcon.discard();
                _m_vTitleIcon = null;
            }
        }

        /// <summary>
        /// Acts on whichever record the last RefreshItem stored for the current type; if that
        /// record is null, nothing happens.
        /// </summary>
        private void OnClickView(GameObject _go)
        {
            switch (_m_vGridType)
            {
                case LeaderBoardType.Player:
                    if (_m_vPlayerInfo != null)
                    {
                        // Opens the player info view by uid and passes a callback that clears
                        // needRefreshTop, then shows the detail window and the leaderboard window.
                        GUIWndPlayerInfoView.instance.OpenWindow(_m_vPlayerInfo.uid, () => {

                            Singleton<OtherPlayerCityBuildingMgr>.instance.needRefreshTop = false;

                            GUIWndPlayerInfoDetail.instance.showWnd();
                            GUIWndLeaderBoard.instance.showWnd();
                        });
                    }
                    break;
                case LeaderBoardType.Guild:
                    if (_m_vGuildInfo != null)
                    {
                        // Guild rows pass the guild id to the guild base-info window.
                        GUIWndGuildBaseInfo.instance.OpenByProtol(_m_vGuildInfo.guildSid);
                    }
                    break;
                case LeaderBoardType.Arena:
                    {
                        if (_m_vArenaInfo != null)
                        {
                            // Arena rows open no window here; they build a query message from the
                            // opponent's uid and send it through the server listener.
                            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_002_QueryDefineTeam(_m_vArenaInfo.getUid()));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks the text by the leaderboard window's current tab, not by _m_vGridType, so the tab
        /// decides which stored record is read. A tab with no case here, or a null record, returns
        /// the empty string.
        /// </summary>
        private string GetTip()
        {
            string tip = string.Empty;
            switch (GUIWndLeaderBoard.instance.CurToggle)
            {
                case RankSystemType.PlayerFightPowerRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }

                    break;
                case RankSystemType.PlayerStrengthRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }

                    break;
                case RankSystemType.PlayerMilitaryPowerRank:
                    if (_m_vPlayerInfo != null)
                    {
                        tip = _m_vPlayerInfo.power.ToString();
                    }

                    break;
                case RankSystemType.GuildStrengthRank:
                    if (_m_vGuildInfo != null)
                    {
                        tip = _m_vGuildInfo.rank.ToString();
                    }

                    break;

                case RankSystemType.GuildForceRank:
                    if (_m_vGuildInfo != null)
                    {
                        tip = _m_vGuildInfo.guildProsperity.ToString();
                    }

                    break;
                
                case RankSystemType.BronzeArena:
                {
                    if (_m_vArenaInfo != null)
                    {
                        int nPower = _m_vArenaInfo.getPower();
                        tip = nPower.ToString();
                    }
                }
                    break;
            }

            return tip;
        }

        /// <summary>
        /// Fills the row for a player entry; _info is read without a null check. Background
        /// priority: the local player's own row gets RankBg0 even when it is ranked 1 to 3;
        /// otherwise ranks 1, 2 and 3 get RankBg1 to RankBg3, and any other rank, including 0,
        /// falls to RankBg4.
        /// </summary>
        public void RefreshItem(LeaderBoardPlayerInfo _info)
        {
            _m_vPlayerInfo = _info;
            _m_vGridType = LeaderBoardType.Player;
            
            if (_m_vTitleIcon != null)
            {
                _m_vTitleIcon.SetPointInfo(_info.uid);
            }

            // Example: rank 4 enables txtRank with "4" and hides the badge; rank 2 disables
            // txtRank and shows the rank-2 badge.
            ALUGUICommon.setGameObjEnable(wnd.txtRank, _info.rank > 3);

            if (_m_sBg != null)
            {
                if (_m_vPlayerInfo.uid == Singleton<CharacterMgr>.instance.PlayerId)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg0.Value.MainId,
                                        GeneralTable.Instance.RankBg0.Value.SubId);
                }
                else if (_info.rank == 1)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg1.Value.MainId,
                                        GeneralTable.Instance.RankBg1.Value.SubId);
                }
                else if (_info.rank == 2)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg2.Value.MainId,
                                        GeneralTable.Instance.RankBg2.Value.SubId);
                }
                else if (_info.rank == 3)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg3.Value.MainId,
                                        GeneralTable.Instance.RankBg3.Value.SubId);
                }
                else
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg4.Value.MainId,
                                        GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }

            if (_info.rank > 3)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRank, _info.rank);
                if (_m_sRank != null)
                {
                    _m_sRank.hideWnd();
                }
            }
            else
            {
                if (_m_sRank != null)
                {
                    TransitionUtil.SetLeaderBoardRankIcon(_m_sRank, _info.rank);
                    _m_sRank.showWnd();
                }
            }

            if (_m_sIcon != null)
            {
                _m_sIcon.setTexture(_info.icon);
                _m_sIcon.showWnd();
            }

            if (_m_wGuildFlag != null)
            {
                // Hiding the flag keeps one from an earlier guild refresh of this same row from
                // staying visible.
                _m_wGuildFlag.hideWnd();
            }

            // goSelf marks the local player's own row.
            ALUGUICommon.setGameObjEnable(wnd.goSelf, Singleton<CharacterMgr>.instance.PlayerId == _info.uid);
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetPlayerNameWithGuildCode(_info));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);
            // The score column always uses the abbreviated form from UintConversionReal.
            ALUGUICommon.setLabelTxt(wnd.txtTip, UintConversionReal(_info.value));
        }

        /// <summary>
        /// Guild counterpart of the player overload. Here "own row" means the local player's guild
        /// id, and the avatar is hidden while the flag shows the guild's flag data. The title badge
        /// gets the guild id with false as its second argument.
        /// </summary>
        public void RefreshItem(LeaderBoardGuildInfo _info)
        {
            _m_vGuildInfo = _info;
            _m_vGridType = LeaderBoardType.Guild;

            if (_m_vTitleIcon != null)
            {
                _m_vTitleIcon.SetPointInfo(_info.guildSid, false);
            }

            ALUGUICommon.setGameObjEnable(wnd.txtRank, _info.rank > 3);

            if (_m_sBg != null)
            {
                if (Singleton<CharacterMgr>.instance.GuildId == _info.guildSid)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg0.Value.MainId,
                                        GeneralTable.Instance.RankBg0.Value.SubId);
                }
                else if (_info.rank == 1)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg1.Value.MainId,
                                        GeneralTable.Instance.RankBg1.Value.SubId);
                }
                else if (_info.rank == 2)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg2.Value.MainId,
                                        GeneralTable.Instance.RankBg2.Value.SubId);
                }
                else if (_info.rank == 3)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg3.Value.MainId,
                                        GeneralTable.Instance.RankBg3.Value.SubId);
                }
                else
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg4.Value.MainId,
                                        GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }

            if (_info.rank > 3)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRank, _info.rank);
                if (_m_sRank != null)
                {
                    _m_sRank.hideWnd();
                }
            }
            else
            {
                if (_m_sRank != null)
                {
                    TransitionUtil.SetLeaderBoardRankIcon(_m_sRank, _info.rank);
                    _m_sRank.showWnd();
                }
            }

            if (_m_sIcon != null)
            {
                _m_sIcon.hideWnd();
            }

            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.SetGuildFlag(_info.flagInfo);
                _m_wGuildFlag.showWnd();
            }

            ALUGUICommon.setGameObjEnable(wnd.goSelf, Singleton<CharacterMgr>.instance.GuildId == _info.guildSid);
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.guildName));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtTip, UintConversionReal(_info.value));
        }

        /// <summary>
        /// Arena counterpart with the same rules as the player overload, reading every value
        /// through getters; the score column shows power rather than a separate value field.
        /// </summary>
        public void RefreshItem(GC2GS_Arena1OpponestInfo _info)
        {
            _m_vArenaInfo = _info;
            _m_vGridType = LeaderBoardType.Arena;
            
            if (_m_vTitleIcon != null)
            {
                _m_vTitleIcon.SetPointInfo(_info.getUid());
            }

            ALUGUICommon.setGameObjEnable(wnd.txtRank, _info.getRank() > 3);

            if (_m_sBg != null)
            {
                if (_m_vArenaInfo.getUid() == Singleton<CharacterMgr>.instance.PlayerId)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg0.Value.MainId,
                                        GeneralTable.Instance.RankBg0.Value.SubId);
                }
                else if (_info.getRank() == 1)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg1.Value.MainId,
                                        GeneralTable.Instance.RankBg1.Value.SubId);
                }
                else if (_info.getRank() == 2)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg2.Value.MainId,
                                        GeneralTable.Instance.RankBg2.Value.SubId);
                }
                else if (_info.getRank() == 3)
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg3.Value.MainId,
                                        GeneralTable.Instance.RankBg3.Value.SubId);
                }
                else
                {
                    _m_sBg.setTexture(GeneralTable.Instance.RankBg4.Value.MainId,
                                        GeneralTable.Instance.RankBg4.Value.SubId);
                }
            }

            if (_info.getRank() > 3)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRank, _info.getRank());
                if (_m_sRank != null)
                {
                    _m_sRank.hideWnd();
                }
            }
            else
            {
                if (_m_sRank != null)
                {
                    TransitionUtil.SetLeaderBoardRankIcon(_m_sRank, _info.getRank());
                    _m_sRank.showWnd();
                }
            }

            if (_m_sIcon != null)
            {
                _m_sIcon.setTexture(_info.getIcon());
                _m_sIcon.showWnd();
            }

            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.hideWnd();
            }

            ALUGUICommon.setGameObjEnable(wnd.goSelf, Singleton<CharacterMgr>.instance.PlayerId == _info.getUid());
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetNameWithGuildCode(_info.getGuildCode(), _info.getName()));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.getLevel());
            ALUGUICommon.setLabelTxt(wnd.txtTip, UintConversionReal(_info.getPower()));
        }

        /// <summary>
        /// Abbreviates a count to two decimals with a B, M or K suffix at thresholds of one
        /// billion, one million and one thousand; counts below 1000, negatives included, print as
        /// they are. Example: 1234567 passes the million check, and 1234567 / 1000000 gives
        /// 1.234567, which prints as "1.23" plus "M", giving "1.23M"; 999 prints "999".
        /// </summary>
        private string UintConversionReal(long _count)
        {
            // The division is done in float, which carries about seven significant digits.
            float value = _count;
            string result = string.Empty;
            float answer = 0;
            if(_count >= 1000000000)
            {
                answer = value / 1000000000f;
                result = StringUtil.StringBuild(answer.ToString("f2"), "B");
            }
            else if(_count >= 1000000)
            {
                answer = value / 1000000f;
                result = StringUtil.StringBuild(answer.ToString("f2"), "M");
            }
            else if(_count >= 1000)
            {
                answer = value / 1000;
                result = StringUtil.StringBuild(answer.ToString("f2"), "K");
            }
            else
            {
                result = value.ToString();
            }

            return result;
        }


    }
}
