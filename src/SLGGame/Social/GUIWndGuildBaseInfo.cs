/*
 * Shows one guild's details and the actions a player can take on it, in two modes set by the open
 * methods. The non-member view shows buttons that depend on where the guild was found. The member
 * view's only action is editing the external announcement. OpenByProtol asks the server for a
 * guild by sid and picks the mode when the GUILD_CHECK_INFO reply arrives. Every open method
 * stores the guild in _m_vInfo and sets the mode flags before showWnd, and _onShowWnd then draws
 * RefreshInfo and RefreshBtn from that state. Handlers registered while the window is shown redraw
 * the announcement, show a translation, or close the view once the player joins a guild.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会基础信息：旗帜、等级、名称、人数、语言、战力、占城、申请方式、对外公告；
    /// 没有公会的玩家按来源（加入列表、我的申请、邀请）显示申请、加入、撤回、拒绝、接受按钮，
    /// 本公会成员（会长、副会长）可编辑对外公告；可给会长写邮件，可翻译对外公告
    /// </summary>
    public class GUIWndGuildBaseInfo : SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>
    {
        private GUIWndSubGuildFlag _m_wFlag;
        private GUIWndSubTitleIcon _m_wTitleIcon;

        /// <summary>
        /// Guild being shown; for members this is the GuildInternalInfo passed to
        /// OpenGuildMemberWnd. Every button handler reads its guildSid, so it must be set before
        /// the window is shown.
        /// </summary>
        private GuildInfo _m_vInfo;
        /// <summary>
        /// Source of a non-member view. It is ignored while _m_bIsMember is true, because
        /// RefreshBtn only switches on it for non-members.
        /// </summary>
        private NoneGuildTogType _m_eTogType;
        /// <summary>是否以本公会成员打开（显示编辑而不是申请类按钮）</summary>
        private bool _m_bIsMember;
        /// <summary>
        /// True only for a President or VicePresident opened with the caller's permission. It gates
        /// both the edit button and OpenEditAnn.
        /// </summary>
        private bool _m_bCanEdit;
        /// <summary>按 sid 查询中的公会，收到查询结果后打开</summary>
        private long _m_lQueryGuildSid;
        /// <summary>对外公告的译文（取得后可在原文与译文间切换）</summary>
        private string _m_sTranslate;
        /// <summary>
        /// Whether the announcement label shows _m_sTranslate instead of the original. It flips on
        /// each translate click once a translation exists.
        /// </summary>
        private bool _m_bShowTranslate;

        public GUIWndGuildBaseInfo()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoGuildBaseInfo.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoGuildBaseInfo.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            // Sub-views are built only for parts present in the prefab, which is why later code
            // null-checks them.
            if (null != wnd.monoFlag)
                _m_wFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
            if (null != wnd.monoTitleIcon)
                _m_wTitleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);

            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnApply, _onClickApply);
            ALUGUICommon.combineBtnClick(wnd.btnJoin, _onClickJoin);
            ALUGUICommon.combineBtnClick(wnd.btnCancelApp, _onClickCancelApply);
            ALUGUICommon.combineBtnClick(wnd.btnReject, _onClickReject);
            ALUGUICommon.combineBtnClick(wnd.btnAccept, _onClickAccept);
            ALUGUICommon.combineBtnClick(wnd.btnEdit, _onClickEdit);
            ALUGUICommon.combineBtnClick(wnd.btnEditCancel, _onClickEditCancel);
            ALUGUICommon.combineBtnClick(wnd.btnEditOk, _onClickEditOk);
            ALUGUICommon.combineBtnClick(wnd.btnMail, _onClickMail);
            ALUGUICommon.combineBtnClick(wnd.btnTranslate, _onClickTranslate);
        }

        protected override void _onShowWnd()
        {
            // Handlers are registered on each show and removed in _onHideWnd, so a hidden window
            // ignores these messages.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN, _onUpdateAnnounce);
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_ENTER, _onGuildEnter);
            SlgMsgSend.RegisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
            // Translation state is cleared on each show so that a newly opened guild never
            // displays the previous guild's translated text.
            _m_sTranslate = null;
            _m_bShowTranslate = false;
            RefreshInfo();
            RefreshBtn();
            // The editor starts closed; only OpenEditAnn opens it.
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN, _onUpdateAnnounce);
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_ENTER, _onGuildEnter);
            SlgMsgSend.UnregisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
        }

        protected override void _onReset()
        {
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.resetWnd();
        }

        protected override void _onDiscard()
        {
            // A GUILD_CHECK_INFO handler may still be registered if OpenByProtol's reply never
            // matched. Removing it here stops it from calling into a discarded window.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO, _onRecvGuildInfo);
            if (null != _m_wFlag)
                _m_wFlag.discard();
            _m_wFlag = null;
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.discard();
            _m_wTitleIcon = null;
            _m_vInfo = null;
        }

        #region 打开
        /// <summary>
        /// 没有公会的玩家查看一个公会：_type 决定显示哪些按钮
        /// </summary>
        public void OpenNoGuildMemberWnd(GuildInfo _info, NoneGuildTogType _type)
        {
            // A null guild is ignored and the window stays as it was.
            if (null == _info)
                return;
            _m_vInfo = _info;
            _m_eTogType = _type;
            // Both flags are cleared so that a view previously opened as a member does not keep
            // the edit button.
            _m_bIsMember = false;
            _m_bCanEdit = false;
            showWnd();
        }

        /// <summary>
        /// 本公会成员查看自己的公会；_canEdit 时会长与副会长可编辑对外公告
        /// </summary>
        public void OpenGuildMemberWnd(GuildInternalInfo _info, GuildMemberInfo _member, bool _canEdit)
        {
            if (null == _info)
                return;
            _m_vInfo = _info;
            _m_bIsMember = true;
            // Example: _canEdit true with an ordinary member's job gives false. _canEdit false
            // always gives false, which is how _onRecvGuildInfo opens a read-only member view.
            _m_bCanEdit = _canEdit && null != _member
                && (_member.guildJob == GuildJob.President || _member.guildJob == GuildJob.VicePresident);
            showWnd();
        }

        /// <summary>
        /// 打开对外公告的编辑（本公会可编辑时）
        /// </summary>
        public void OpenEditAnn()
        {
            if (!_m_bCanEdit)
                return;
            // If the view is not loaded yet, it is shown first with this method as the callback,
            // so the editor opens once the widgets exist.
            if (null == wnd)
            {
                showWnd(OpenEditAnn);
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, true);
            if (null != wnd.inputAnnounce)
                wnd.inputAnnounce.text = null == _m_vInfo ? string.Empty : _m_vInfo.guildExternalAnnouce;
        }

        /// <summary>
        /// 按公会 sid 向服务器查询，收到结果后打开；是自己的公会按成员打开
        /// </summary>
        public void OpenByProtol(long _guildSid)
        {
            // The sid is stored so that replies for other guilds are ignored.
            _m_lQueryGuildSid = _guildSid;
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_CHECK_INFO, _onRecvGuildInfo);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_069_GuildInfo(_guildSid);
        }

        private void _onRecvGuildInfo(object _obj)
        {
            GuildInfo _t_info = _obj as GuildInfo;
            // GUILD_CHECK_INFO replies for other queries are skipped. The handler stays registered
            // until the matching reply arrives and only then removes itself.
            if (null == _t_info || _t_info.guildSid != _m_lQueryGuildSid)
                return;
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_CHECK_INFO, _onRecvGuildInfo);

            GuildMgr _t_mgr = Singleton<GuildMgr>.instance;
            // If the player's own guild was requested, the local member data from GuildMgr is
            // shown instead of the reply, with editing off.
            if (_t_mgr.IsGuildMember() && null != _t_mgr.guildInfo && _t_mgr.guildInfo.guildSid == _t_info.guildSid)
            {
                OpenGuildMemberWnd(_t_mgr.guildInfo, _t_mgr.memberInfo, false);
            }
            else
            {
                // Otherwise a guild in the player's apply list opens as Application (applied
                // marker and withdraw button), and any other guild opens as JoinGuild.
                OpenNoGuildMemberWnd(_t_info, _t_mgr.guildApplyList.ContainsKey(_t_info.guildSid) ? NoneGuildTogType.Application : NoneGuildTogType.JoinGuild);
            }
        }
        #endregion

        #region 显示
        private void RefreshInfo()
        {
            // Nothing is drawn until an open method has set a guild.
            if (null == _m_vInfo)
                return;
            if (null != _m_wFlag)
                _m_wFlag.SetGuildFlag(_m_vInfo.flagInfo);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLevel, _m_vInfo.guildLevel);
            ALUGUICommon.setLabelTxt(wnd.txtGuildName, TransitionUtil.GetNameWithGuildCode(_m_vInfo.guildCode, _m_vInfo.guildName));
            ALUGUICommon.setLabelTxt(wnd.txtGuildMembers, _m_vInfo.guildMember);
            ALUGUICommon.setLabelTxt(wnd.txtGuildLanguage, SLGLanguageSqlite.instance.GetLanguage(_m_vInfo.guildLang));
            ALUGUICommon.setLabelTxt(wnd.txtGuildPower, StringUtil.UintConversionReal(_m_vInfo.guildFightPower));
            // Occupied cities show as count over limit; for example, 3 and 5 give "3/5".
            ALUGUICommon.setLabelTxt(wnd.txtGuildOccupyCity, StringUtil.StringBuild(_m_vInfo.occupyCity, "/", _m_vInfo.occupyCityLimit));
            ALUGUICommon.setLabelTxt(wnd.txtApplyMode, Singleton<GuildMgr>.instance.GetGuildApplyModeStr(_m_vInfo.applyMode));
            // The translation replaces the original only when it is toggled on and non-empty. The
            // tip label below names which text is shown.
            ALUGUICommon.setLabelTxt(wnd.txtAnnouncement, _m_bShowTranslate && !string.IsNullOrEmpty(_m_sTranslate) ? _m_sTranslate : _m_vInfo.guildExternalAnnouce);
            ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage(_m_bShowTranslate ? "text_translated" : "text_original"));
            if (null != _m_wTitleIcon)
                _m_wTitleIcon.SetPointInfo(_m_vInfo.presidentUid, true);
        }

        /// <summary>
        /// 按钮：成员只有编辑（可编辑时）；加入列表里按申请方式与申请状态给申请、加入或撤回；
        /// 我的申请给撤回；邀请给拒绝与接受
        /// </summary>
        private void RefreshBtn()
        {
            // All flags start false, so members, or a view with no guild, get no action buttons
            // other than edit.
            bool _t_apply = false, _t_join = false, _t_applyed = false, _t_cancel = false, _t_reject = false, _t_accept = false;
            if (!_m_bIsMember && null != _m_vInfo)
            {
                switch (_m_eTogType)
                {
                    case NoneGuildTogType.JoinGuild:
                        // Example: JoinGuild on a Free-mode guild the player has not applied to
                        // shows only Join, and the same guild in any other mode shows Apply. Once
                        // the player has applied, the applied marker and Withdraw replace both.
                        if (_isApplyed())
                        {
                            _t_applyed = true;
                            _t_cancel = true;
                        }
                        else if (_m_vInfo.applyMode == GuildApplyMode.Free)
                            _t_join = true;
                        else
                            _t_apply = true;
                        break;
                    case NoneGuildTogType.Application:
                        _t_applyed = true;
                        _t_cancel = true;
                        break;
                    case NoneGuildTogType.Invitation:
                        _t_reject = true;
                        _t_accept = true;
                        break;
                }
            }
            // The whole button group is hidden for members; the edit button is set separately
            // below.
            ALUGUICommon.setGameObjEnable(wnd.goBtn, !_m_bIsMember);
            ALUGUICommon.setGameObjEnable(wnd.btnApply, _t_apply);
            ALUGUICommon.setGameObjEnable(wnd.btnJoin, _t_join);
            ALUGUICommon.setGameObjEnable(wnd.btnApplyed, _t_applyed);
            ALUGUICommon.setGameObjEnable(wnd.btnCancelApp, _t_cancel);
            ALUGUICommon.setGameObjEnable(wnd.btnReject, _t_reject);
            ALUGUICommon.setGameObjEnable(wnd.btnAccept, _t_accept);
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, _m_bIsMember && _m_bCanEdit);
        }

        private bool _isApplyed()
        {
            // A guild counts as applied to if the shown info is an application record in Applyed
            // state, or if GuildMgr's apply list holds its sid.
            GuildApplyInfo _t_apply = _m_vInfo as GuildApplyInfo;
            if (null != _t_apply && _t_apply.appState == GuildApplyState.Applyed)
                return true;
            return Singleton<GuildMgr>.instance.guildApplyList.ContainsKey(_m_vInfo.guildSid);
        }
        #endregion

        #region 按钮
        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickApply(GameObject _go)
        {
            // Apply closes the window at once. Join and Accept below leave it open, and
            // _onGuildEnter closes it when GUILD_ENTER arrives.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_003_GuildMemberApply(_m_vInfo.guildSid);
            hideWnd();
        }

        private void _onClickJoin(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_008_GuildMemberJoin(_m_vInfo.guildSid);
        }

        private void _onClickCancelApply(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_005_GuildMemberCancelApply(_m_vInfo.guildSid);
            hideWnd();
        }

        private void _onClickReject(GameObject _go)
        {
            Singleton<GuildMgr>.instance.Send_GCWriter_010_007_GuildMemberRefuseInvitation(_m_vInfo.guildSid);
            hideWnd();
        }

        private void _onClickAccept(GameObject _go)
        {
            // Accepting an invitation sends the same join request as the Join button.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_008_GuildMemberJoin(_m_vInfo.guildSid);
        }

        private void _onClickEdit(GameObject _go)
        {
            OpenEditAnn();
        }

        /// <summary>给会长写邮件</summary>
        private void _onClickMail(GameObject _go)
        {
            if (null != _m_vInfo)
                SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(_m_vInfo.presidentName, _m_vInfo.presidentUid, GUIWndEditMail.TYPE_PLAYER);
        }

        private void _onClickTranslate(GameObject _go)
        {
            if (null == _m_vInfo)
                return;
            // Once a translation exists, or while one is shown, clicks only toggle between
            // original and translation without asking the server again.
            if (_m_bShowTranslate || !string.IsNullOrEmpty(_m_sTranslate))
            {
                _m_bShowTranslate = !_m_bShowTranslate;
                RefreshInfo();
            }
            else if (!string.IsNullOrEmpty(_m_vInfo.guildExternalAnnouce))
            {
                // On the first click, a translation of the announcement is requested, and the
                // answer arrives through WAIT_FOR_TRANSLATE. An empty announcement sends nothing.
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_007_TextTranslation.make_018_007_TextTranslation(_m_vInfo.guildExternalAnnouce));
            }
        }

        private void _onClickEditCancel(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
        }

        private void _onClickEditOk(GameObject _go)
        {
            // A missing input field sends an empty announcement.
            string _t_text = null == wnd.inputAnnounce ? string.Empty : wnd.inputAnnounce.text;
            Singleton<GuildMgr>.instance.Send_GCWriter_010_020_GuildExternalAnnouceUpdate(_t_text);
            // The editor closes without waiting for the server. The label changes only when
            // UPDATE_GUILD_EXTERAL_ANN arrives while this is a member view.
            ALUGUICommon.setGameObjEnable(wnd.goEditAnnouce, false);
        }
        #endregion

        #region 消息
        /// <summary>对外公告改了：本公会的信息已由 GuildMgr 更新</summary>
        private void _onUpdateAnnounce(object _obj)
        {
            // Non-member views keep the text they were opened with.
            if (_m_bIsMember)
                RefreshInfo();
        }

        private void _onTranslate(object _obj)
        {
            SlgMsgTranslate _t_msg = _obj as SlgMsgTranslate;
            // Replies are matched by source text, so a translation of any other text, or one
            // arriving after the announcement changed, is ignored.
            if (null == _t_msg || null == _m_vInfo || _t_msg.text != _m_vInfo.guildExternalAnnouce)
                return;
            // An empty translation falls back to the original text, so later clicks find a
            // non-empty value and only toggle.
            _m_sTranslate = string.IsNullOrEmpty(_t_msg.translateText) ? _m_vInfo.guildExternalAnnouce : _t_msg.translateText;
            _m_bShowTranslate = true;
            RefreshInfo();
        }

        /// <summary>加入了公会：查看中的加入、邀请界面关闭</summary>
        private void _onGuildEnter(object _obj)
        {
            // Members already have a guild, so only non-member views react.
            if (!_m_bIsMember)
                hideWnd();
        }
        #endregion
    }
}
