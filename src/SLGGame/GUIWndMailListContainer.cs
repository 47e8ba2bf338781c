/*
 * Mail list rows are pooled and filled from a list of MailInfo records. GUIWndMailListContainer
 * grows its row pool on demand, refreshes each row with one mail and hides any rows left over. It
 * also remembers which row holds the mail whose sId matches MailMgr's FirstKillMonsterSID. Each
 * GUIWndMailListItem decides what to show from the mail's main, multi and spec types. For player
 * letters it requests the other player's base info and fills in the sender name when the shared
 * GET_OTHERPLAYER_INFO reply arrives. Clicks on a row select it, collect it or open the matching
 * detail window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndMailListContainer : _ATALUGUISubWndBasicContainer<GUIMonoMailListItem, GUIMonoMailListContainer, GUIWndMailListItem>
    {
        
        /// <summary>
        /// Rows created so far, in display order. The list only grows while the window lives: a
        /// shorter refresh hides the extra rows instead of removing them, so later refreshes can
        /// reuse them.
        /// </summary>
        public List<GUIWndMailListItem> mailListItems;

        /// <summary>
        /// Number of mails in the last RefreshMail call. RefreshSelect uses it to tell visible rows
        /// from hidden pooled ones.
        /// </summary>
        private int _m_vMailCount;
        /// <summary>
        /// Row index of the mail whose sId equals MailMgr's FirstKillMonsterSID, or -1 when no mail
        /// in the last refresh matched.
        /// </summary>
        public int firstKillMonsterIndex;
        
        #region Parent Methods
        
        public GUIWndMailListContainer(GUIMonoMailListContainer _gridMono) : base(_gridMono)
        {
            firstKillMonsterIndex = -1;
        }
        
        protected override GUIWndMailListItem _createItemWnd(GUIMonoMailListItem _itemMono)
        {
            return new GUIWndMailListItem(_itemMono);
        }
        
        /// <summary>
        /// RefreshMail and RefreshSelect index into mailListItems, so the list must be created here
        /// before either of them is called.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            mailListItems = new List<GUIWndMailListItem>();
        }
        
        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {
           
        }

        /// <summary>
        /// Clearing only drops the references. The next RefreshMail then sees Count 0 and asks
        /// addItemWnd for every row again.
        /// </summary>
        protected override void _onReset()
        {
            if (mailListItems != null)
            {
                mailListItems.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (mailListItems != null)
            {
                mailListItems.Clear();
            }
            mailListItems = null;
        }
        #endregion
        
        /// <summary>
        /// Rows are reused by position. Row i always shows _mailList[i]. If 3 rows exist and 5
        /// mails arrive, rows 3 and 4 are added. If 2 mails then arrive, rows 2 to 4 are hidden.
        /// </summary>
        public void RefreshMail(List<MailInfo> _mailList)
        {
            _m_vMailCount = _mailList.Count;
            // Reset first so a match from an earlier list never survives. If several mails match,
            // the last matching index wins.
            firstKillMonsterIndex = -1;
            for (int i = 0; i < _mailList.Count; i++)
            {
                
                if (mailListItems.Count <= i)
                {
                    GUIWndMailListItem mailItem = addItemWnd();
                    mailListItems.Add(mailItem);
                }
                mailListItems[i].RefreshItem(_mailList[i]);
                mailListItems[i].showWnd();
                if (Singleton<MailMgr>.instance.FirstKillMonsterSID == _mailList[i].sId)
                {
                    firstKillMonsterIndex = i;
                }
            }

            for (int i = _mailList.Count; i < mailListItems.Count; i++)
            {
                mailListItems[i].hideWnd();
            }
        }

        /// <summary>
        /// Selecting touches only the first _m_vMailCount rows, so hidden pooled rows stay
        /// unselected. Deselecting walks every row, which also clears any leftover check on hidden
        /// rows.
        /// </summary>
        public void RefreshSelect(bool _isSelect)
        {
            for (int i = 0; i < mailListItems.Count; i++)
            {
                if (_isSelect && i >= _m_vMailCount)
                {
                    break;
                }
                mailListItems[i].RefreshSelect(_isSelect);
            }
        }
    }
    
    /// <summary>
    /// A row's data comes only from RefreshItem. The click handlers, RefreshSelect and
    /// RefreshCollect all read _m_vMailInfo, so they need a prior RefreshItem with a non-null mail.
    /// </summary>
    public class GUIWndMailListItem : _ATALBasicUISubWnd<GUIMonoMailListItem>
    {
        MailInfo _m_vMailInfo;
        WCGGuiWndSprite _m_wSpecIcon;
        
        public GUIWndMailListItem(GUIMonoMailListItem _wnd) : base(_wnd)
        {
        }
        
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.imgMail)
            {
                _m_wSpecIcon = new WCGGuiWndSprite(wnd.imgMail);
            }

            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickBtnSelect);

            ALUGUICommon.combineBtnClick(wnd.btnRead, OnClickBtnRead);

            ALUGUICommon.combineBtnClick(wnd.btnCollect, OnClickBtnCollect);

            ALUGUICommon.setGameObjEnable(wnd.goSelectCheck, false);
        }
        
        protected override void _onShowWnd()
        {
            
        }

        /// <summary>
        /// A row hidden before the player-info reply arrives stops listening, so a late reply
        /// cannot rewrite a hidden row's name.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
        }

        protected override void _onReset()
        {
            if (null != _m_wSpecIcon)
            {
                _m_wSpecIcon.discardShowTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wSpecIcon)
            {
                _m_wSpecIcon.discard();
            }
            _m_wSpecIcon = null;
        }
        
        /// <summary>
        /// Every row waiting on a letter registers for the same message type, so each reply reaches
        /// all of them. A row keeps the reply only when its uid is this mail's counterpart: the
        /// receiver if the local player sent the mail, otherwise the sender.
        /// </summary>
        void OnRecvGetOtherBaseInfo(object _obj)
        {
            PlayerBaseInfo _mes = (PlayerBaseInfo) _obj;
            bool isSend = _m_vMailInfo.senderId == Singleton<CharacterMgr>.instance.PlayerId;
            if ((isSend ? _m_vMailInfo.receiverId : _m_vMailInfo.senderId) != _mes.uid)
            {
                return;
            }

            string sGuildName = string.Empty;
            // A guildId of 0 means no guild. Otherwise the name gets a bracketed guild code
            // prefix, so guild code G1 and name Bob show as "[G1]Bob".
            if (_mes.guildId != 0)
            {
                sGuildName = StringUtil.StringBuild("[", _mes.guildCode, "]");
            }
            
            ALUGUICommon.setLabelTxt(wnd.txtSendName, StringUtil.StringBuild(sGuildName, _mes.name));
            
            _m_vMailInfo.playerInfo = new MailPlayerBaseInfo(_mes);
            
            // The row stops listening once it has its own answer. Replies meant for other rows
            // leave it registered.
            SlgMsgSend.UnregisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
        }
        
        /// <summary>
        /// The check mark flips to its opposite state. The new state is then sent to the mail list
        /// for each sub mail, so all grouped mails follow the row.
        /// </summary>
        void OnClickBtnSelect(GameObject _go)
        {
            if (null != wnd.goSelectCheck)
            {
                bool bSelected = !wnd.goSelectCheck.activeSelf;
                ALUGUICommon.setGameObjEnable(wnd.goSelectCheck, bSelected);
                
                for (int i = 0; i < _m_vMailInfo.subMailList.Count; i++)
                {
                    GUIWndMailList.instance.RefreshSelect(_m_vMailInfo.subMailList[i].sId, bSelected);
                }
            }
        }

        void OnClickBtnRead(GameObject _go)
        {
            ReadMail();
        }

        /// <summary>
        /// Only uncollected mails send a collect request. An already collected mail just shows a
        /// tip and sends nothing.
        /// </summary>
        void OnClickBtnCollect(GameObject _go)
        {
            if (!_m_vMailInfo.isCollect)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_005_CollectMail.make_011_005_CollectMail(_m_vMailInfo.sId));
            }
            else
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("AlreadyCollect"));
            }
        }
        
        /// <summary>
        /// A null mail leaves the row unchanged, including the mail it last stored.
        /// </summary>
        public void RefreshItem(MailInfo _mailInfo)
        {
            if (_mailInfo == null)
            {
                return;
            }
            _m_vMailInfo = _mailInfo;
            
            // Any multi type other than None turns the row into a group summary. The group shows a
            // sub count and has no collect button or subtitle.
            bool _isMultiMail = _mailInfo.mailMultiType != MailMultiType.None;
            int _remainUnreadNum = _mailInfo.GetUnReadNum();
            
            ALUGUICommon.setGameObjEnable(wnd.txtSubNum, _isMultiMail);
            ALUGUICommon.setGameObjEnable(wnd.btnCollect, !_isMultiMail);
            ALUGUICommon.setGameObjEnable(wnd.txtSubTitle, !_isMultiMail);
            
            bool bIsSend = _mailInfo.senderId == Singleton<CharacterMgr>.instance.PlayerId;
            ALUGUICommon.setGameObjEnable(wnd.goSendTo, _mailInfo.mailMainType == MailMainType.Letter && bIsSend);
            ALUGUICommon.setGameObjEnable(wnd.goSendFrom,
                _mailInfo.mailMainType == MailMainType.Letter && !bIsSend);
            ALUGUICommon.setGameObjEnable(wnd.txtSendName, _mailInfo.mailMainType != MailMainType.WarReport);
            ALUGUICommon.setGameObjEnable(wnd.txtTypeTitle,
                _mailInfo.mailMainType == MailMainType.WarReport);
            switch (_mailInfo.mailMainType)
            {
                case MailMainType.Letter:
                    // Guild group letters show a fixed label: one text when the local player sent
                    // the letter, another when they received it. Other letters start an
                    // asynchronous lookup of the counterpart's name, which OnRecvGetOtherBaseInfo
                    // fills in later.
                    if (_mailInfo.mailSpecType == MailSpecType.GuildGroup)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtSendName, SLGLanguageSqlite.instance.GetLanguage(bIsSend ? "GuildMemberAll" : "GuildMailTitle"));
                    }
                    else
                    {
                        SlgMsgSend.RegisterMsg(SlgMsgType.GET_OTHERPLAYER_INFO, OnRecvGetOtherBaseInfo);
                        WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_006_GetOtherBaseInfo(bIsSend ? _mailInfo.receiverId : _mailInfo.senderId));
                    }
                    break;
                case MailMainType.WarReport:
                    ALUGUICommon.setLabelTxt(wnd.txtTypeTitle, _mailInfo.typeTitle);
                    ALUGUICommon.setLabelTxt(wnd.txtSendName, SLGLanguageSqlite.instance.getLanguage("SystemNotice"));
                    break;
                default:
                    ALUGUICommon.setLabelTxt(wnd.txtSendName, SLGLanguageSqlite.instance.getLanguage("SystemNotice"));
                    break;
            }

            // Unread state has three levels. With 0 unread, only goRead shows. With 1 unread,
            // goUnRead shows without a red dot. With 2 or more, the red dot and its count also
            // appear, for example showing 3.
            ALUGUICommon.setGameObjEnable(wnd.goUnRead, _remainUnreadNum > 0);
            ALUGUICommon.setGameObjEnable(wnd.goRead, _remainUnreadNum <= 0);
            ALUGUICommon.setGameObjEnable(wnd.goRedDot, _remainUnreadNum > 1);
            ALUGUICommon.setGameObjEnable(wnd.goRedDotNum, _remainUnreadNum > 1);
            ALUGUICommon.setLabelTxt(wnd.goRedDotNum, _remainUnreadNum);
            ALUGUICommon.setGameObjEnable(wnd.goReward, !_mailInfo.isGain && _mailInfo.hasReward);
            
            //标题、内容、接收时间
            string title = _mailInfo.title;
            // Text longer than MailTitleLimit is cut and given "...". With a limit of 10, a
            // 15-character title shows its first 10 characters followed by "...".
            if (title.Length > GeneralTable.Instance.MailTitleLimit)
                title = title.Substring(0, GeneralTable.Instance.MailTitleLimit) + "...";
            if (_isMultiMail)
            {
                ALUGUICommon.setLabelTxt(wnd.txtSubNum, String.Format("({0})", _mailInfo.subMailList.Count));
                ALUGUICommon.setLabelTxt(wnd.txtTitle, title);
            }
            else if (_mailInfo.mailMainType == MailMainType.Letter)
            {
                // Single letters show their body, cut to the same MailTitleLimit, in the title
                // label and clear the subtitle.
                string content = _mailInfo.content;
                if (content.Length > GeneralTable.Instance.MailTitleLimit)
                    content = content.Substring(0, GeneralTable.Instance.MailTitleLimit) + "...";
                ALUGUICommon.setLabelTxt(wnd.txtTitle, content);
                ALUGUICommon.setLabelTxt(wnd.txtSubTitle, String.Empty);
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtTitle, title);
                ALUGUICommon.setLabelTxt(wnd.txtSubTitle, _mailInfo.subTitle);
            }
            ALUGUICommon.setLabelTxt(wnd.txtRecTime, _mailInfo.sTime.ToString("yyyy/MM/dd HH:mm:ss"));
            
            ALUGUICommon.setGameObjEnable(wnd.goCollectCheck, _mailInfo.isCollect);

            if (null != _m_wSpecIcon)
            {
                // The icon comes from the battle report for war reports, from GeneralTable's
                // letter icon for letters, and from GeneralTable's system icon for all other
                // types.
                if (_mailInfo.mailMainType == MailMainType.WarReport)
                {
                    _m_wSpecIcon.setTexture(
                        (int)_mailInfo.battleReport.Icon.Value.MainId,
                        (int)_mailInfo.battleReport.Icon.Value.SubId);
                }
                else if (_mailInfo.mailMainType == MailMainType.Letter)
                {
                    _m_wSpecIcon.setTexture(
                        (int)GeneralTable.Instance.MailIconLetter.Value.MainId,
                        (int)GeneralTable.Instance.MailIconLetter.Value.SubId);
                }
                else
                {
                    _m_wSpecIcon.setTexture(
                        (int)GeneralTable.Instance.MailIconSystem.Value.MainId,
                        (int)GeneralTable.Instance.MailIconSystem.Value.SubId);
                }
            }
        }
        
        public void RefreshSelect(bool _isSelect)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelectCheck, _isSelect);
            for (int i = 0; i < _m_vMailInfo.subMailList.Count; i++)
            {
                GUIWndMailList.instance.RefreshSelect(_m_vMailInfo.subMailList[i].sId, _isSelect);
            }
        }

        /// <summary>
        /// Updates only the read markers, with the same thresholds as RefreshItem. Use it when the
        /// unread count changes without a full row refresh.
        /// </summary>
        public void RefreshUnReadNum(MailInfo _mailInfo)
        {
            int _remainUnreadNum = _mailInfo.GetUnReadNum();

            ALUGUICommon.setGameObjEnable(wnd.goUnRead, _remainUnreadNum > 0);
            ALUGUICommon.setGameObjEnable(wnd.goRead, _remainUnreadNum <= 0);
            ALUGUICommon.setGameObjEnable(wnd.goRedDot, _remainUnreadNum > 1);
            ALUGUICommon.setGameObjEnable(wnd.goRedDotNum, _remainUnreadNum > 1);
            ALUGUICommon.setLabelTxt(wnd.goRedDotNum, _remainUnreadNum);
        }

        public void RefreshCollect()
        {
            ALUGUICommon.setGameObjEnable(wnd.goCollectCheck, _m_vMailInfo.isCollect);
        }
        
        /// <summary>
        /// Clears every selection before opening a detail window. Spied-on and revenge multi types
        /// are checked before war reports, so they open the spied record window even if their main
        /// type is WarReport.
        /// </summary>
        public void ReadMail()
        {
            GUIWndMailList.instance.HideAllSelect();
            
            if (_m_vMailInfo.mailMultiType == MailMultiType.SpiedOnReport || _m_vMailInfo.mailMultiType == MailMultiType.RevengeReport)
            {
                GUIWndSpiedOnRecord.instance.OpenWnd(_m_vMailInfo);
            }
            else if (_m_vMailInfo.mailMainType == MailMainType.WarReport)
            {
                GUIWndMailBattleRecord.instance.GetRecordInfoOpenWnd(_m_vMailInfo);
            }
            else
            {
                GUIWndSystemMail.instance.OpenWnd(_m_vMailInfo);
            }
        }

    }
}
