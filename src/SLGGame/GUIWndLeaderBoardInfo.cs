/*
 * A pop-up window that shows another player's profile or a guild's profile, loaded on request from
 * the server. OpenWindow records the mode and id, registers handlers for the player-info and
 * guild-info replies, and sends the request that matches the mode. A handler that receives a reply
 * for the recorded id caches it, then refreshes the open window or opens it. Each show rebuilds
 * the labels from the cached data through RefreshInfo. Hiding the window unregisters both
 * handlers, and the send button starts a mail to the cached guild's president.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using GC2GS;

namespace SLGGame
{
    public class GUIWndLeaderBoardInfo : SLGBasicUIWnd<GUIWndLeaderBoardInfo,GUIMonoLeaderBoardInfo>
    {
        private WCGGuiWndSprite _m_sIcon;

        private GUIWndSubGuildFlag _m_wFlag;
        /// <summary>
        /// Picks both the request OpenWindow sends and the block RefreshInfo shows.
        /// </summary>
        private bool _m_vIsPlayer;

        /// <summary>
        /// Holds a player uid or a guild sid, depending on mode; replies carrying any other id are
        /// ignored.
        /// </summary>
        private Int64 _m_vUid;
        private PlayerBaseInfo _m_vPlayerBaseInfo;
        private GuildInfo _m_vGuildInfo;
        
        

        /// <summary>
        /// Opens on the ADDITION layer, above the windows it is called from.
        /// </summary>
        public GUIWndLeaderBoardInfo():base(EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoLeaderBoardInfo.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoLeaderBoardInfo.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgPlayer)
            {
                _m_sIcon = new WCGGuiWndSprite(wnd.imgPlayer);
                _m_sIcon.showWnd();
            }

            if (null != wnd.monoFlag)
            {
                _m_wFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
                _m_wFlag.showWnd();
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSend, OnClickSend);
        }

        protected override void _onShowWnd()
        {
            // Runs on every show, including the re-show from a reply handler, so the labels always
            // come from the latest cached reply.
            RefreshInfo();
        }

        protected override void _onHideWnd()
        {
            // Both handlers are registered in OpenWindow; removing them here stops a late reply
            // from reopening the window through showWnd.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO,OnRecvGetOtherBaseInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO,OnRecvGetGuildInfo);
        }

        protected override void _onReset()
        {
            if (_m_sIcon != null)
            {
                _m_sIcon.discardShowTexture();
            }

            if (_m_wFlag != null)
            {
                _m_wFlag.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_sIcon != null)
            {
                _m_sIcon.discard();
                _m_sIcon = null;
            }

            if (_m_wFlag != null)
            {
                _m_wFlag.discard();
                _m_wFlag = null;
            }
        }

        private void OnRecvGetOtherBaseInfo(object _obj)
        {
            // The payload is cast directly, so this handler relies on GET_OTHERPLAYER_INFO always
            // carrying a PlayerBaseInfo.
            var info = (PlayerBaseInfo) _obj;
            // Filters out replies meant for other requests, such as one for a player this window
            // is no longer showing.
            if (_m_vUid != info.uid)
            {
                return;
            }
            _m_vPlayerBaseInfo = info;
            // An open window is refreshed in place; a closed one is opened by showWnd.
            if (IsShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
        }

        private void OnRecvGetGuildInfo(object _obj)
        {
            var info = (GuildInfo) _obj;
            // Guild replies are matched on guildSid against the same id field that holds player
            // uids in player mode.
            if (_m_vUid != info.guildSid)
            {
                return;
            }
            _m_vGuildInfo = info;
            if (IsShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickSend(GameObject _go)
        {
            // Does nothing until a guild reply has been cached.
            if (_m_vGuildInfo != null)
            {
                GUIWndEditMail.instance.OpenWindow(_m_vGuildInfo.presidentName,_m_vGuildInfo.presidentUid, 0);
            }
        }

        private void RefreshInfo()
        {
            // Exactly one of the player and guild blocks is visible.
            ALUGUICommon.setGameObjEnable(wnd.goPlayer, _m_vIsPlayer);
            ALUGUICommon.setGameObjEnable(wnd.goGuild, !_m_vIsPlayer);
            if (_m_vIsPlayer)
            {
                // Until the matching reply arrives, the player labels keep whatever they held
                // before.
                if (_m_vPlayerBaseInfo != null)
                {
                    if (_m_sIcon != null)
                    {
                        _m_sIcon.setTexture(_m_vPlayerBaseInfo.icon);
                    }
                    
                    ALUGUICommon.setLabelTxt(wnd.txtPlayerName, TransitionUtil.GetNameWithGuildCode(_m_vPlayerBaseInfo.guildCode, _m_vPlayerBaseInfo.name));
                    ALUGUICommon.setLabelTxt(wnd.txtPlayerLv, _m_vPlayerBaseInfo.level);
                    ALUGUICommon.setLabelTxt(wnd.txtPlayerVipLv, "Vip "+_m_vPlayerBaseInfo.vipLevel);
                    ALUGUICommon.setLabelTxt(wnd.txtPlayerPower, _m_vPlayerBaseInfo.power);
                    var titleType = PlayerTitleMgr.instance.GetPlayerTitle(_m_vPlayerBaseInfo.uid);
                    // A title of -1 means the player has none, so the same "MilitaryRankAmountNot"
                    // text used for a missing guild is shown.
                    if (titleType == -1)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtPlayerTitle, SLGLanguageSqlite.instance.GetLanguage("MilitaryRankAmountNot"));
                    }
                    else
                    {
                        var title = GrandMapTitleTable.GrandMapTitles(titleType);
                        ALUGUICommon.setLabelTxt(wnd.txtPlayerTitle, SLGLanguageSqlite.instance.getLanguage(title.NameKey));
                    }
                    
                    // A guildId of 0 means no guild.
                    if (_m_vPlayerBaseInfo.guildId == 0)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtPlayerGuild, SLGLanguageSqlite.instance.GetLanguage("MilitaryRankAmountNot"));
                    }
                    else
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtPlayerGuild, TransitionUtil.GetNameWithGuildCode(_m_vPlayerBaseInfo.guildCode,_m_vPlayerBaseInfo.guildName));
                    }
                    

                }
            }
            else
            {
                if (_m_vGuildInfo != null)
                {
                    if (_m_wFlag != null)
                    {
                        _m_wFlag.SetGuildFlag(_m_vGuildInfo.flagInfo);
                    }

                    ALUGUICommon.setLabelTxt(wnd.txtGuildName, _m_vGuildInfo.guildName);
                    ALUGUICommon.setLabelTxt(wnd.txtGuildLeader, _m_vGuildInfo.presidentName);
                    ALUGUICommon.setLabelTxt(wnd.txtGuildCity, _m_vGuildInfo.occupyCity);
                    // Shown as current/max, with the max read from the guild level table for this
                    // guild's level; for example, 18 members at a level allowing 30 reads "18/30".
                    ALUGUICommon.setLabelTxt(wnd.txtGuildMember,_m_vGuildInfo.guildMember + "/" + SLGGame.RefData.GuildLevelTable.GuildLevelsByKey(_m_vGuildInfo.guildLevel).Member);
                    ALUGUICommon.setLabelTxt(wnd.txtGuildLv, _m_vGuildInfo.guildLevel);
                    ALUGUICommon.setLabelTxt(wnd.txtGuildModel, GuildMgr.instance.GetGuildApplyModeStr(_m_vGuildInfo.applyMode));
                    ALUGUICommon.setLabelTxt(wnd.txtGuildAnnounce, _m_vGuildInfo.guildExternalAnnouce);
                }
            }
        }

        /// <summary>
        /// Does not show the window itself; it appears once the matching reply arrives.
        /// </summary>
        public void OpenWindow(Boolean _isPlayer, Int64 _uid)
        {
            _m_vIsPlayer = _isPlayer;
            _m_vUid = _uid;
            // The handlers are registered before the request goes out, so the reply cannot arrive
            // before anything is listening for it.
            SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO,OnRecvGetOtherBaseInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_CHECK_INFO,OnRecvGetGuildInfo);
            
         
            if (_m_vIsPlayer)
            {
                // Player mode asks the game server directly for the player's base info.
                WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(_m_vUid));
            }
            else
            {
                // Guild mode sends its request through GuildMgr with the guild id.
                GuildMgr.instance.Send_GCWriter_010_069_GuildInfo(_m_vUid);
            }
        }
    }
}
