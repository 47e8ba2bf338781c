/*
 * Shows one mail in a detail window and turns button clicks into server requests to read, claim,
 * delete, collect or translate it. OpenWnd stores the mail and then either shows the window or
 * redraws it. Showing registers four message handlers, which hiding removes, and then _refresh
 * fills the labels, icon, attachments and page counter. Server updates arrive as messages: a
 * reward or collect change redraws only the attachments, a list change closes the window once the
 * mail is gone, and a translation reply swaps the content text. Previous, next and the page
 * counter all rely on the mail list window.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 邮件详情（系统邮件与私信）：标题、发件人、时间、内容（私信可翻译）、附件奖励与领取（011_001），
    /// 删除（011_004）、收藏与取消（011_005 / 011_007）、回复与查看发件人（私信），上一封、下一封。
    /// 打开时未读的邮件标为已读（011_003）。
    /// </summary>
    public class GUIWndSystemMail : SLGBasicUIWnd<GUIWndSystemMail, GUIMonoSystemMail>
    {
        /// <summary>
        /// The mail on display. It is null until OpenWnd runs and again after discard, which is why
        /// _refresh and the message handlers check it first. The click handlers dereference it
        /// without a check.
        /// </summary>
        private MailInfo _m_vMailInfo;
        private WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Wrappers for the reward slots, built once in _onWndInitDone with one per non-null slot
        /// object. Their count caps how many attachments can be shown.
        /// </summary>
        private List<GUIWndBackpackItem> _m_wRewardItems = new List<GUIWndBackpackItem>();
        /// <summary>私信的译文（取得后可在原文与译文间切换）</summary>
        private string _m_sTranslate;
        /// <summary>
        /// True while txtContent shows _m_sTranslate instead of the original text. OpenWnd resets
        /// both fields, so one mail's translation never appears on another mail.
        /// </summary>
        private bool _m_bShowTranslate;

        public GUIWndSystemMail()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoSystemMail.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoSystemMail.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        /// <summary>
        /// Runs once when the window objects are ready. It wraps the icon image and each non-null
        /// reward slot, skipping null slots, so _m_wRewardItems may be shorter than
        /// goRewardItemList. It then binds every button to its handler.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            if (null != wnd.goRewardItemList)
            {
                for (int i = 0; i < wnd.goRewardItemList.Count; i++)
                {
                    if (null != wnd.goRewardItemList[i])
                        _m_wRewardItems.Add(new GUIWndBackpackItem(wnd.goRewardItemList[i]));
                }
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnDel, _onClickDel);
            ALUGUICommon.combineBtnClick(wnd.btnCollect, _onClickCollect);
            ALUGUICommon.combineBtnClick(wnd.btnReply, _onClickReply);
            ALUGUICommon.combineBtnClick(wnd.btnName, _onClickName);
            ALUGUICommon.combineBtnClick(wnd.btnRecReward, _onClickRecReward);
            ALUGUICommon.combineBtnClick(wnd.btnTranslate, _onClickTranslate);
            ALUGUICommon.combineBtnClick(wnd.btnPre, _onClickPre);
            ALUGUICommon.combineBtnClick(wnd.btnNext, _onClickNext);
        }

        /// <summary>
        /// Handlers are registered on show and removed on hide in matching pairs, so a hidden
        /// window ignores mail updates. _refresh runs last so it draws the mail that OpenWnd
        /// stored.
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_RecReward, _onMailChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_Collect, _onMailChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, _onMailListChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
            _refresh();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_RecReward, _onMailChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_Collect, _onMailChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, _onMailListChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, _onTranslate);
        }

        /// <summary>
        /// Reset frees only the texture currently shown and keeps the wrapper. Discard below frees
        /// the wrapper and clears all state.
        /// </summary>
        protected override void _onReset()
        {
            if (null != _m_wIcon)
                _m_wIcon.discardShowTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_wRewardItems.Clear();
            _m_vMailInfo = null;
        }

        /// <summary>打开一封邮件（已打开时换成这一封）</summary>
        public void OpenWnd(MailInfo _info)
        {
            // A null mail is ignored, and the current one stays on screen.
            if (null == _info)
                return;
            _m_vMailInfo = _info;
            // Translation state belongs to the previous mail. Without this reset, _refresh could
            // show that mail's translated text for the new one.
            _m_sTranslate = null;
            _m_bShowTranslate = false;
            // Any open spy record or battle record window is closed before this one is shown or
            // redrawn.
            if (SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.isShow)
                SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>.instance.hideWnd();
            if (SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.isShow)
                SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.hideWnd();
            // When the window is already shown, its handlers are registered, so a redraw is
            // enough. Otherwise showWnd leads to _onShowWnd, which registers the handlers and
            // refreshes.
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        /// <summary>
        /// Reads _m_vMailInfo without a null check. It is only used inside _refresh, after that
        /// method's null guard.
        /// </summary>
        private bool _isLetter
        {
            get { return _m_vMailInfo.mailMainType == MailMainType.Letter; }
        }

        private void _refresh()
        {
            if (null == _m_vMailInfo)
                return;
            MailInfo _t_info = _m_vMailInfo;
            // True for letters the player sent. It switches the label to "send to", changes the
            // guild-group name, and hides the reply and translate controls.
            bool _t_isSend = _t_info.senderId == Singleton<CharacterMgr>.instance.PlayerId;

            ALUGUICommon.setLabelTxt(wnd.txtTitle, _isLetter ? SLGLanguageSqlite.instance.GetLanguage("MailLetterTitle") : _t_info.title);
            ALUGUICommon.setLabelTxt(wnd.txtSendStatic, SLGLanguageSqlite.instance.GetLanguage(_isLetter && _t_isSend ? "MailSendTo" : "MailSendFrom"));
            string _t_name;
            // Example: a guild group letter the player sent shows GuildMemberAll, and a received
            // one shows GuildMailTitle. Other letters with player info show the name with its
            // guild code. All other mail shows SystemNotice.
            if (_isLetter && _t_info.mailSpecType == MailSpecType.GuildGroup)
                _t_name = SLGLanguageSqlite.instance.GetLanguage(_t_isSend ? "GuildMemberAll" : "GuildMailTitle");
            else if (_isLetter && null != _t_info.playerInfo)
                _t_name = TransitionUtil.GetNameWithGuildCode(_t_info.playerInfo.GuildCode, _t_info.playerInfo.Name);
            else
                _t_name = SLGLanguageSqlite.instance.GetLanguage("SystemNotice");
            ALUGUICommon.setLabelTxt(wnd.txtSendName, _t_name);
            ALUGUICommon.setLabelTxt(wnd.txtSendTime, _t_info.sTime.ToString("yyyy/MM/dd HH:mm:ss"));
            // The translation is shown only when it is toggled on and not empty; otherwise the
            // original content is shown.
            ALUGUICommon.setLabelTxt(wnd.txtContent, _m_bShowTranslate && !string.IsNullOrEmpty(_m_sTranslate) ? _m_sTranslate : _t_info.content);

            if (null != _m_wIcon)
            {
                // A letter uses the other player's icon when that icon is non-zero, and otherwise
                // falls back to the letter icon from GeneralTable. Non-letters always use the
                // system icon.
                if (_isLetter && null != _t_info.playerInfo && _t_info.playerInfo.Icon != 0)
                    _m_wIcon.setTexture(_t_info.playerInfo.Icon);
                else if (_isLetter)
                    _m_wIcon.setTexture((int)GeneralTable.Instance.MailIconLetter.Value.MainId, (int)GeneralTable.Instance.MailIconLetter.Value.SubId);
                else
                    _m_wIcon.setTexture((int)GeneralTable.Instance.MailIconSystem.Value.MainId, (int)GeneralTable.Instance.MailIconSystem.Value.SubId);
            }

            // 私信：回复、查看发件人、翻译；联盟群发与自己发出的不能回复
            bool _t_canReply = _isLetter && !_t_isSend && _t_info.mailSpecType != MailSpecType.GuildGroup;
            ALUGUICommon.setGameObjEnable(wnd.btnReply, _t_canReply);
            // The name button is shown for sent letters too, except guild group ones. In that case
            // _onClickName opens the receiver instead of the sender.
            ALUGUICommon.setGameObjEnable(wnd.btnName, _isLetter && _t_info.mailSpecType != MailSpecType.GuildGroup);
            ALUGUICommon.setGameObjEnable(wnd.goTranslate, _isLetter && !_t_isSend);
            ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage(_m_bShowTranslate ? "text_translated" : "text_original"));
            // These parts are always hidden in this window.
            ALUGUICommon.setGameObjEnable(wnd.goPreReward, false);
            ALUGUICommon.setGameObjEnable(wnd.goCrystal, false);
            ALUGUICommon.setGameObjEnable(wnd.goExpensive, false);
            ALUGUICommon.setGameObjEnable(wnd.goRank, false);

            _refreshReward();
            _refreshPage();

            // This window never sets isRead itself. Each refresh before the mail's read flag
            // changes sends the read request again.
            if (!_t_info.isRead)
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_003_ReadMail.make_011_003_ReadMail(_t_info.sId));
        }

        /// <summary>附件：物品在前、资源在后，格子不够时多出的不显示</summary>
        private void _refreshReward()
        {
            // Items come first and resources after them, copied into a new list so itemList is
            // left unchanged. Example: with 2 items, 3 resources and 4 slots, slots 0–1 show the
            // items, slots 2–3 show the first two resources, and the third resource is not shown.
            List<ItemInfo> _t_rewards = new List<ItemInfo>(_m_vMailInfo.itemList);
            _t_rewards.AddRange(_m_vMailInfo.resList);
            ALUGUICommon.setGameObjEnable(wnd.goRewardInfo, _t_rewards.Count > 0);
            for (int i = 0; i < _m_wRewardItems.Count; i++)
            {
                if (i < _t_rewards.Count)
                {
                    _m_wRewardItems[i].showWnd();
                    _m_wRewardItems[i].SetItemData(_t_rewards[i], false, true);
                }
                else
                {
                    _m_wRewardItems[i].hideWnd();
                }
            }
            // The claim button shows only when something is attached and not yet gained. The label
            // text is still set to AlreadyReceive or Receive either way.
            ALUGUICommon.setGameObjEnable(wnd.btnRecReward, _t_rewards.Count > 0 && !_m_vMailInfo.isGain);
            ALUGUICommon.setLabelTxt(wnd.txtRecReward, SLGLanguageSqlite.instance.GetLanguage(_m_vMailInfo.isGain ? "AlreadyReceive" : "Receive"));
            // The scroll position is reset so each newly drawn mail starts at its first
            // attachment.
            if (null != wnd.scrollReward)
                wnd.scrollReward.horizontalNormalizedPosition = 0f;
        }

        private void _refreshPage()
        {
            GUIWndMailList _t_list = SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance;
            // The position comes from the list window. A negative index hides both arrows and
            // blanks the page text. Example: index 2 among 10 mails shows "3/10".
            int _t_index = _t_list.GetMailIndex(_m_vMailInfo);
            ALUGUICommon.setGameObjEnable(wnd.btnPre, _t_index >= 0 && _t_list.GetMailIndexExist(true, _m_vMailInfo));
            ALUGUICommon.setGameObjEnable(wnd.btnNext, _t_index >= 0 && _t_list.GetMailIndexExist(false, _m_vMailInfo));
            ALUGUICommon.setLabelTxt(wnd.txtPage, _t_index >= 0 ? StringUtil.StringBuild((_t_index + 1).ToString(), "/", _t_list.GetMailCount().ToString()) : string.Empty);
        }

        private void _onMailChange(object _params)
        {
            // Only updates that carry this mail's id as a long redraw the attachments. Any other
            // parameter is ignored.
            if (null == _m_vMailInfo || !(_params is long) || (long)_params != _m_vMailInfo.sId)
                return;
            _refreshReward();
        }

        /// <summary>邮件被删除时关闭</summary>
        private void _onMailListChange(object _params)
        {
            // Once the mail's id is missing from MailMgr's dictionary, the window hides. Other
            // list changes leave it open.
            if (null != _m_vMailInfo && !Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(_m_vMailInfo.sId))
                hideWnd();
        }

        private void _onTranslate(object _params)
        {
            SlgMsgTranslate _t_msg = _params as SlgMsgTranslate;
            // A reply is matched by comparing its source text with this mail's content, so a reply
            // for different text is ignored. An empty translation falls back to the original
            // content, and the view switches to translated.
            if (null == _t_msg || null == _m_vMailInfo || _t_msg.text != _m_vMailInfo.content)
                return;
            _m_sTranslate = string.IsNullOrEmpty(_t_msg.translateText) ? _m_vMailInfo.content : _t_msg.translateText;
            _m_bShowTranslate = true;
            ALUGUICommon.setLabelTxt(wnd.txtContent, _m_sTranslate);
            ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickDel(GameObject _go)
        {
            // If attachments are still unclaimed, the delete request is sent only from the confirm
            // callback, which captures _t_ids. Otherwise it is sent at once.
            List<long> _t_ids = new List<long>();
            _t_ids.Add(_m_vMailInfo.sId);
            if (!_m_vMailInfo.isGain && _m_vMailInfo.hasReward)
            {
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("UnReceivedTips"),
                    delegate () { WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(_t_ids)); }, null, true);
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(_t_ids));
        }

        private void _onClickCollect(GameObject _go)
        {
            // Sends either the cancel request or the collect request, based on the current flag.
            // This window does not change isCollect itself.
            if (_m_vMailInfo.isCollect)
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_007_CancelCollectMail(_m_vMailInfo.sId));
            else
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_005_CollectMail.make_011_005_CollectMail(_m_vMailInfo.sId));
        }

        private void _onClickReply(GameObject _go)
        {
            // A reply needs the other player's name from playerInfo.
            if (null == _m_vMailInfo.playerInfo)
                return;
            SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>.instance.OpenWindow(_m_vMailInfo.playerInfo.Name, _m_vMailInfo.senderId, GUIWndEditMail.TYPE_PLAYER);
        }

        private void _onClickName(GameObject _go)
        {
            // For a letter the player sent, the other party is the receiver; otherwise it is the
            // sender.
            bool _t_isSend = _m_vMailInfo.senderId == Singleton<CharacterMgr>.instance.PlayerId;
            SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_t_isSend ? _m_vMailInfo.receiverId : _m_vMailInfo.senderId);
        }

        private void _onClickRecReward(GameObject _go)
        {
            // Repeats the claim button's visibility rule, so a click after the mail is claimed, or
            // on a mail with no attachments, sends nothing.
            if (_m_vMailInfo.isGain || !_m_vMailInfo.hasReward)
                return;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_001_GainMailItem(_m_vMailInfo.sId));
        }

        /// <summary>私信在原文与译文间切换，还没有译文时向服务器要</summary>
        private void _onClickTranslate(GameObject _go)
        {
            // There are three cases. If the translation is showing, switch back to the original.
            // If a translation is cached, show it without a request. Otherwise request one, and
            // _onTranslate switches the view when the reply arrives. Empty content sends nothing.
            if (_m_bShowTranslate)
            {
                _m_bShowTranslate = false;
                ALUGUICommon.setLabelTxt(wnd.txtContent, _m_vMailInfo.content);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_original"));
            }
            else if (!string.IsNullOrEmpty(_m_sTranslate))
            {
                _m_bShowTranslate = true;
                ALUGUICommon.setLabelTxt(wnd.txtContent, _m_sTranslate);
                ALUGUICommon.setLabelTxt(wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
            }
            else if (!string.IsNullOrEmpty(_m_vMailInfo.content))
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_018_007_TextTranslation.make_018_007_TextTranslation(_m_vMailInfo.content));
            }
        }

        private void _onClickPre(GameObject _go)
        {
            // true asks the list window for the mail before this one, and false (below) for the
            // mail after it.
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(true, _m_vMailInfo);
        }

        private void _onClickNext(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(false, _m_vMailInfo);
        }
    }
}
