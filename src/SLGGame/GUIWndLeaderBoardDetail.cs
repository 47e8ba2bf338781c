/*
 * Shows where the local player, or the local player's guild, stands on a leaderboard, in a
 * sub-window of a larger board. RefreshPlayerDetail and RefreshGuildDetail fill the labels from
 * CharacterMgr and GuildMgr and store the rank, board type and player-or-guild mode. OnClickGoTo
 * reads that stored state later to decide between showing a tip and asking GUIWndLeaderBoard to
 * scroll to the stored rank. The icon and guild-flag sub-windows are built at init only when the
 * mono has the matching objects, are cleared on reset and are released on discard.
 */
using System;
using GarvaFen;
using UnityEngine;
namespace SLGGame
{
    public class GUIWndLeaderBoardDetail : _ATALBasicUISubWnd<GUIMonoLeaderBoardDetail>
    {
        /// <summary>
        /// Stays null when the mono has no imgPlayer, which is why every use of it is null-checked.
        /// </summary>
        private WCGGuiWndSprite _m_sIcon;        
        private GUIWndSubGuildFlag _m_wGuildFlag;

        /// <summary>
        /// Rank from the last refresh call, read by OnClickGoTo; in guild mode it is forced to 0
        /// when the player has no guild.
        /// </summary>
        private int _m_vRank;
        /// <summary>
        /// True after RefreshGuildDetail and false after RefreshPlayerDetail; it decides whether a
        /// rank of 0 or below gives the NoGuild tip or does nothing.
        /// </summary>
        private Boolean _m_vIsGuild;
        private LeaderBoardType _m_vRankType;

        public GUIWndLeaderBoardDetail(GUIMonoLeaderBoardDetail _wnd) : base(_wnd)
        {
            
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgPlayer)
            {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgPlayer);
            }

            if (null != wnd.monoGuildFlag)
            {
                _m_wGuildFlag = new GUIWndSubGuildFlag(wnd.monoGuildFlag);
            }

            ALUGUICommon.combineBtnClick(wnd.btnGoTo, OnClickGoTo);
        }


        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_sIcon != null)
            {
                _m_sIcon.discardShowTexture();
            }

            if (_m_wGuildFlag != null)
            {
                _m_wGuildFlag.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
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
        }

        private void OnClickGoTo(GameObject _go)
        {
            // Arena boards are checked against their own limit, other types against the general
            // one.
            int rankCount = _m_vRankType == LeaderBoardType.Arena ? DmConstant.ArenaRankSystemCount : DmConstant.RankSystemCount;
            // A rank beyond the limit cannot be scrolled to, so a tip that includes the limit is
            // shown instead.
            if (_m_vRank > rankCount)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("OntOfRank", rankCount));
            }
            else if (_m_vRank <= 0)
            {
                // A rank of 0 or below in guild mode means the player has no guild; in player mode
                // the click does nothing.
                if (_m_vIsGuild)
                {
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("NoGuild"));
                }
            }
            else
            {
                // Only ranks from 1 to the limit reach this point; for example, rank 12 with a
                // limit of 100 scrolls the board to index 12.
                GUIWndLeaderBoard.instance.GoToIndex(_m_vRank);
            }
        }

        /// <summary>
        /// Only the label changes; _m_vRank stays as it was, so OnClickGoTo still uses the rank
        /// from the last detail refresh.
        /// </summary>
        public void RefreshRank(int _rank)
        {
            ALUGUICommon.setLabelTxt(wnd.txtRank,_rank);
        }
        
        public void RefreshPlayerDetail(int _rank, LeaderBoardType _type = LeaderBoardType.None)
        {
            _m_vIsGuild = false;
            _m_vRank = _rank;
            _m_vRankType = _type;
            // A rank of 0 hides the whole panel.
            ALUGUICommon.setGameObjEnable(wnd.gameObject,_rank != 0);
            ALUGUICommon.setGameObjEnable(wnd.goPlayer,true);
            ALUGUICommon.setGameObjEnable(wnd.goGuild,false);
            
            ALUGUICommon.setLabelTxt(wnd.txtTip,SLGLanguageSqlite.instance.GetLanguage("myPosition"));
            ALUGUICommon.setLabelTxt(wnd.txtName,CharacterMgr.instance.PlayerName);
            ALUGUICommon.setLabelTxt(wnd.txtLevel,CharacterMgr.instance.PlayerLevel);
            if (_m_sIcon != null)
            {
                _m_sIcon.setTexture(CharacterMgr.instance.Icon);
                _m_sIcon.showWnd();
            }
            
            ALUGUICommon.setLabelTxt(wnd.txtRank,_rank);
        }

        public void RefreshGuildDetail(int _rank, LeaderBoardType _type = LeaderBoardType.None)
        {
            _m_vIsGuild = true;
            _m_vRankType = _type;
            var isGuild = CharacterMgr.instance.GuildId != 0;
            ALUGUICommon.setGameObjEnable(wnd.gameObject,isGuild);
            // Example: rank 5 with GuildId 0 stores 0, hides the panel, and a later click shows
            // the NoGuild tip.
            _m_vRank = isGuild ? _rank : 0;
            // Without a guild, the player block is shown and filled in place of the guild block.
            ALUGUICommon.setGameObjEnable(wnd.goPlayer,!isGuild);
            ALUGUICommon.setGameObjEnable(wnd.goGuild,isGuild);
            ALUGUICommon.setLabelTxt(wnd.txtTip,SLGLanguageSqlite.instance.GetLanguage("guildPosition"));
            if (isGuild)
            {
                ALUGUICommon.setLabelTxt(wnd.txtGuildName,CharacterMgr.instance.GuildName);
                // Appending an empty string turns the numeric level into the label text.
                ALUGUICommon.setLabelTxt(wnd.txtGuildLevel,GuildMgr.instance.guildInfo.guildLevel+"");
                if (_m_wGuildFlag != null)
                {
                    _m_wGuildFlag.SetGuildFlag(GuildMgr.instance.guildInfo.flagInfo);
                    _m_wGuildFlag.showWnd();
                }
                
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtName,CharacterMgr.instance.PlayerName);
                ALUGUICommon.setLabelTxt(wnd.txtLevel,CharacterMgr.instance.PlayerLevel);
                if (_m_sIcon != null)
                {
                    _m_sIcon.setTexture(CharacterMgr.instance.Icon);
                    _m_sIcon.showWnd();
                }
            }
            // Writes the stored rank, not _rank, so the label shows 0 when there is no guild.
            ALUGUICommon.setLabelTxt(wnd.txtGuildRank,_m_vRank+"");
        }    
        
        
    }       
}
