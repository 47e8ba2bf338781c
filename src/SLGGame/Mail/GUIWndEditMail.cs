/*
 * Mail-writing window. It shows the receiver and an empty content box, checks the input and sends
 * an 011_002 request. OnSendSuc, called from outside, shows the success tip and closes the window.
 * The send button itself never closes it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 写邮件：收件人（玩家名；联盟群发时为全体成员、不可改）与内容，发送经 011_002，
    /// 发送成功（MailMgr 收到结果）后关闭
    /// </summary>
    public class GUIWndEditMail : SLGBasicUIWnd<GUIWndEditMail, GUIMonoEditMail>
    {
        /// <summary>011_002 的类型：发给一个玩家、发给联盟全体成员</summary>
        public const int TYPE_PLAYER = 0, TYPE_GUILD = 1;

        /// <summary>
        /// Receiver passed to OpenWindow; it is never null, because a null name is stored as an
        /// empty string.
        /// </summary>
        private string _m_sReceiverName = string.Empty;
        private int _m_iType;

        public GUIWndEditMail()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoEditMail.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoEditMail.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSend, _onClickSend);
        }

        protected override void _onShowWnd()
        {
            if (null != wnd.inputFriend)
            {
                // A guild mail shows the localized all-members text instead of a player name.
                wnd.inputFriend.text = _m_iType == TYPE_GUILD ? SLGLanguageSqlite.instance.GetLanguage("GuildMemberAll") : _m_sReceiverName;
                // Editable only for a player mail opened without a name; a preset receiver or a
                // guild mail is locked.
                wnd.inputFriend.interactable = _m_iType != TYPE_GUILD && string.IsNullOrEmpty(_m_sReceiverName);
            }
            // The content is cleared on every show, including when OpenWindow refreshes a window
            // that is already open.
            if (null != wnd.inputContent)
                wnd.inputContent.text = string.Empty;
            ALUGUICommon.setLabelTxt(wnd.txtTitle, TimeUtil.GetCurrentTimeByClient().ToString("yyyy/MM/dd HH:mm:ss"));
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// 打开写邮件：_name 为收件人（空名时自己填写；服务器按名字找玩家，_uid 只是调用方带来的），_type 为 TYPE_PLAYER 或 TYPE_GUILD
        /// </summary>
        public void OpenWindow(string _name, long _uid, int _type)
        {
            _m_sReceiverName = _name ?? string.Empty;
            _m_iType = _type;
            // An open window is refreshed in place, so the new receiver and type take effect
            // without hiding it.
            if (isShow)
                _onShowWnd();
            else
                showWnd();
        }

        /// <summary>发送成功：提示并关闭</summary>
        public void OnSendSuc()
        {
            GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SendSuccess"));
            if (isShow)
                hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void _onClickSend(GameObject _go)
        {
            // The field's text is used whenever the field exists; for a locked field, that text is
            // the preset name.
            string _t_name = null == wnd.inputFriend ? _m_sReceiverName : wnd.inputFriend.text;
            string _t_content = null == wnd.inputContent ? string.Empty : wnd.inputContent.text;
            // A guild mail needs no receiver. Whitespace-only text counts as filled, because only
            // null or empty text is rejected.
            if (_m_iType != TYPE_GUILD && string.IsNullOrEmpty(_t_name))
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("InputReceiver"));
                return;
            }
            if (string.IsNullOrEmpty(_t_content))
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("InputContent"));
                return;
            }
            // A guild mail sends an empty receiver name, with the type passed as the last
            // argument.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_MailOp.make_011_002_SendMail(_m_iType == TYPE_GUILD ? string.Empty : _t_name, string.Empty, _t_content, _m_iType));
        }
    }
}
