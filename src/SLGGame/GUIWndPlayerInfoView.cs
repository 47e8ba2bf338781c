/*
 * Shows another player's profile popup (guild, level, name, power, VIP, ID, military rank, avatar,
 * VIP badge and title) along with actions on that player: mail, view guild, block or unblock,
 * visit city and guild invite. OpenWindow records the target uid, registers OnRecvGetOtherBaseInfo
 * and sends a request. The reply is matched on uid, then the window is shown and
 * InitInfo(PlayerBaseInfo) fills it. InitInfo(ChatPlayerBaseInfo) fills the same labels from chat
 * data and is the only path that reveals the block button. The uid and guild id stored by either
 * InitInfo are what the button handlers later send.
 */
using System;
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndPlayerInfoView : SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>
    {
        //头像
        private WCGGuiWndSprite _m_wSprite;
        //VIP
        private WCGGuiWndSprite _m_vVip;
        //玩家UID
        private long _m_vPlayerUid;
        //联盟ID
        private long _m_vGuildId;
        //是否被拉黑
        bool isBlock = false;
        /// <summary>
        /// Set by both InitInfo overloads from the player's level.
        /// </summary>
        private int level;


        /// <summary>
        /// Passes the ADDITION layer to the base window.
        /// </summary>
        public GUIWndPlayerInfoView()
            : base(EALUIWndLayer.ADDITION)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoPlayerInfoView.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoPlayerInfoView.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Sprite wrappers and the title icon are created only when their mono parts exist, so
        /// every later use checks them for null; each button is wired here to its handler.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (wnd.imgIcon != null)
            {
                _m_wSprite = new WCGGuiWndSprite(wnd.imgIcon);
            }

            if (null != wnd.monoTitleIcon)
            {
                titleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);
            }

            if (wnd.imgVip != null)
            {
                _m_vVip = new WCGGuiWndSprite(wnd.imgVip);
            }

            //关闭按钮
            ALUGUICommon.combineBtnClick(wnd.btnClose, BtnCloseOnClick);

            //邮件按钮
            ALUGUICommon.combineBtnClick(wnd.btnMail, BtnMailOnClick);

            //联盟查看按钮
            ALUGUICommon.combineBtnClick(wnd.btnViewBaseInfo, BtnViewBaseInfoOnClick);

            //拉黑按钮
            ALUGUICommon.combineBtnClick(wnd.btnBlock, BtnBlockOnClick);

            //访问按钮
            ALUGUICommon.combineBtnClick(wnd.visitBtn, OnClickVisitBtn);

            //联盟邀请
            ALUGUICommon.combineBtnClick(wnd.btnGuildInvite, BtnGuildInviteOnClick);
        }

        /// <summary>
		/// 处理窗口显示逻辑
		/// </summary>
		protected override void _onShowWnd()
        {
            // RefreshWnd runs on every show and hides the block button, so after a show it stays
            // hidden unless InitInfo(ChatPlayerBaseInfo) runs afterwards.
            RefreshWnd();
            if (titleIcon != null)
            {
                titleIcon.showWnd();
            }
        }




        /// <summary>
        /// 处理窗口隐藏下需要处理的事务
        /// </summary>
        protected override void _onHideWnd()
        {
            if (titleIcon != null)
            {
                titleIcon.hideWnd();
            }
        }

        /// <summary>
        /// Reset releases only the loaded textures and keeps the wrappers for reuse, whereas
        /// _onDiscard also releases the wrappers and clears the references.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wSprite != null)
            {
                _m_wSprite.discardTexture();
            }

            if (titleIcon != null)
            {
                titleIcon.resetWnd();
            }

            if (_m_vVip != null)
            {
                _m_vVip.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wSprite != null)
            {
                _m_wSprite.discard();
            }

            _m_wSprite = null;

            if (titleIcon != null)
            {
                titleIcon.discard();
                titleIcon = null;
            }

            if (_m_vVip != null)
            {
                _m_vVip.discard();
                _m_vVip = null;
            }
        }

        private void OnRecvGetOtherBaseInfo(object _obj)
        {
            var info = (PlayerBaseInfo)_obj;
            // Replies for another uid are ignored and leave this handler registered, so it keeps
            // listening until the reply for the uid set by OpenWindow arrives.
            if (_m_vPlayerUid != info.uid)
            {
                return;
            }

            // If the window is already visible only the show logic reruns; otherwise showWnd opens
            // it. Either way RefreshWnd runs before InitInfo fills the labels.
            if (IsShow)
            {
                _onShowWnd();
            }
            else
            {
                showWnd();
            }
            InitInfo(info);
            // Unregistering after a match means each OpenWindow call handles one matching reply; a
            // later OpenWindow registers the handler again.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
        }

        private void RefreshWnd()
        {
            ALUGUICommon.setGameObjEnable(wnd.btnBlock, false);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitInfo(PlayerBaseInfo _info)
        {
            // Kept for the visit button, which hands this record to the city manager; only this
            // overload sets it.
            playerInfo = _info;
            //更新联盟信息
            string nameGuild = _info.guildId == 0 ? SLGLanguageSqlite.instance.GetLanguage(("NoGuild")) : TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.guildName);
            ALUGUICommon.setLabelTxt(wnd.txtGuild, nameGuild);

            //更新角色等级
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);

            //更新玩家昵称
            ALUGUICommon.setLabelTxt(wnd.txtPlayerName, TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.name));

            // 更新战力
            ALUGUICommon.setLabelTxt(wnd.txtPower, _info.power);

            //更新Vip等级
            ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("VIP ", _info.vipLevel));

            // 更新玩家ID
            ALUGUICommon.setLabelTxt(wnd.txtPlayerID, _info.uid);

            //更新军衔
            var MilitaryRankDoc = MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank);
            ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(MilitaryRankDoc.RankName));

            //访问按钮
            ALUGUICommon.setGameObjEnable(wnd.visitBtn, true);

            _m_vPlayerUid = _info.uid;
            _m_vGuildId = _info.guildId;
            level = _info.level;

            ALUGUICommon.setGameObjEnable(wnd.btnViewBaseInfo, !(_info.guildId == 0));

            // Invite is offered only for a player with no guild, and only when the local player is
            // president or vice president or holds the Guardian job; for example a guildless
            // target seen by a Guardian shows the button, while a target with guild id 5 never
            // does.
            ALUGUICommon.setGameObjEnable(wnd.btnGuildInvite, _info.guildId == 0 &&
                (Singleton<GuildMgr>.instance.IsPresidentAndVice() || Singleton<GuildMgr>.instance.memberInfo.guildJob == GuildJob.Guardian));

            if (_m_wSprite != null)
            {
                _m_wSprite.setTexture(_info.icon);
            }

            if (_m_vVip != null)
            {
                // The VIP badge uses the first icon entry of the VIP table row for the player's
                // VIP level.
                var vip = SLGGame.RefData.VipTable.VipsByKey(_info.vipLevel);
                _m_vVip.setTexture(vip.Icon(0).Value.MainId, vip.Icon(0).Value.SubId);
            }
            //称号
            if (titleIcon != null)
            {
                titleIcon.SetPointInfo(_m_vPlayerUid, true);
            }
        }

        public void InitInfo(ChatPlayerBaseInfo _info)
        {
            // Only this overload reveals the block button; isBlock records whether the player is
            // already blocked and picks the label text between unblock and block.
            ALUGUICommon.setGameObjEnable(wnd.btnBlock, true);
            isBlock = Singleton<ChatMgr>.instance.IsBlockPlayer(_info.id);
            ALUGUICommon.setLabelTxt(wnd.txtBlock, SLGLanguageSqlite.instance.getLanguage(isBlock ? "BtnCancelBlock" : "BtnBlock"));
            // Guild data on this path comes from the chat manager's summary for the player id, not
            // from the chat record itself.
            var guildSimpleInfo = Singleton<ChatMgr>.instance.GetGuildSimpleInfo(_info.id);
            string nameGuild = guildSimpleInfo.guildId == 0 ? SLGLanguageSqlite.instance.GetLanguage("NoGuild") : TransitionUtil.GetNameWithGuildCode(guildSimpleInfo.guildCode, guildSimpleInfo.guildName);
            ALUGUICommon.setLabelTxt(wnd.txtGuild, nameGuild);

            //更新角色等级
            ALUGUICommon.setLabelTxt(wnd.txtLevel, _info.level);

            //更新玩家昵称
            ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _info.name);

            // 更新战力
            ALUGUICommon.setLabelTxt(wnd.txtPower, _info.power);

            //更新Vip等级
            ALUGUICommon.setLabelTxt(wnd.txtVip, StringUtil.StringBuild("VIP ", _info.vipLv));

            // 更新玩家ID
            ALUGUICommon.setLabelTxt(wnd.txtPlayerID, _info.id);

            //更新军衔
            var MilitaryRankDoc = MilitaryRankDocTable.MilitaryRankDocsByKey(_info.militaryRank);
            ALUGUICommon.setLabelTxt(wnd.txtMilitaryRank, SLGLanguageSqlite.instance.GetLanguage(MilitaryRankDoc.RankName));

            //访问按钮
            ALUGUICommon.setGameObjEnable(wnd.visitBtn, false);

            _m_vPlayerUid = _info.id;
            _m_vGuildId = guildSimpleInfo.guildId;
            level = _info.level;
            ALUGUICommon.setGameObjEnable(wnd.btnViewBaseInfo, !(guildSimpleInfo.guildId == 0));
            ALUGUICommon.setGameObjEnable(wnd.btnGuildInvite, guildSimpleInfo.guildId == 0 &&
                (Singleton<GuildMgr>.instance.IsPresidentAndVice() || Singleton<GuildMgr>.instance.memberInfo.guildJob == GuildJob.Guardian));

            if (_m_wSprite != null)
            {
                _m_wSprite.setTexture(_info.icon);
            }

            if (_m_vVip != null)
            {
                var vip = SLGGame.RefData.VipTable.VipsByKey(_info.vipLv);
                _m_vVip.setTexture(vip.Icon(0).Value.MainId, vip.Icon(0).Value.SubId);
            }
            //称号
            if (titleIcon != null)
            {
                titleIcon.SetPointInfo(_m_vPlayerUid, true);
            }
        }

        #region ButtonEvent

        //关闭界面
        private void BtnCloseOnClick(GameObject go)
        {
            hideWnd();
        }

        //发送邮件
        private void BtnMailOnClick(GameObject go)
        {
            hideWnd();
            // The recipient name is taken from the displayed label, so it includes any guild code
            // that InitInfo combined with it.
            SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(this.wnd.txtPlayerName.text, _m_vPlayerUid, 0);
        }

        //查看联盟信息
        private void BtnViewBaseInfoOnClick(GameObject go)
        {
            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vGuildId);
        }

        private void BtnBlockOnClick(GameObject go)
        {
            // isBlock is false by default and set only by InitInfo(ChatPlayerBaseInfo); it picks
            // removing or adding the uid on the blacklist. Removal is sent at once, while adding
            // first asks the chat manager CanBlock(true) and, when refused, sends nothing and
            // leaves the window open.
            if (isBlock)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_005_BlacklistDel.make_018_005_BlacklistDel(_m_vPlayerUid));
                hideWnd();
            }
            else
            {
                if (Singleton<ChatMgr>.instance.CanBlock(true))
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_018_004_BlacklistAdd.make_018_004_BlacklistAdd(_m_vPlayerUid));
                    hideWnd();
                }
            }

        }

        private void OnClickVisitBtn(GameObject go)
        {
            // The player record and the return callback are stored with the city manager first,
            // then the request to view that player's city is sent.
            Singleton<OtherPlayerCityBuildingMgr>.instance.SetOtherPlayerInfo(playerInfo, returnAction);
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_009_LookOverOtherCity(_m_vPlayerUid));
        }

        private void BtnGuildInviteOnClick(GameObject go)
        {
            // A uid of 0 shows the failure tip instead of sending an invite.
            if (_m_vPlayerUid == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                SLGLanguageSqlite.instance.GetLanguage("GuildInviteFailByGuild"));
            }
            else
            {
                Singleton<GuildMgr>.instance.Send_GCWriter_010_009_GuildPresidentInvite(_m_vPlayerUid);
            }
        }
        #endregion
        /// <summary>
        /// Optional callback from OpenWindow, passed on by the visit button; null when none was
        /// given.
        /// </summary>
        private System.Action returnAction = null;
        /// <summary>
        /// Created in _onWndInitDone only when the mono title part exists, and shown, hidden, reset
        /// and discarded together with the window.
        /// </summary>
        private GUIWndSubTitleIcon titleIcon;
        private PlayerBaseInfo playerInfo;

        /// <summary>
        /// 打开界面
        /// </summary>
        public void OpenWindow(long _uid, System.Action _action = null)
        {
            // The uid is stored first so OnRecvGetOtherBaseInfo can match the reply, and the
            // handler is registered before the request goes out.
            _m_vPlayerUid = _uid;
            returnAction = _action;
            SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(_m_vPlayerUid));
        }
    }
}
