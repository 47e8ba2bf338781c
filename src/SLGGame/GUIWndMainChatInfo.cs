/*
 * Shows one chat message as a compact row: the channel name in brackets, the sender name (blank
 * for system messages), and either the text body or an emoji sprite. The emoji sprite wrapper is
 * built once at init, only if the mono has an emoji image. Reset frees just its texture, and
 * discard drops the wrapper. RefreshInfo fills the row from a ChatInfo each time it is called.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndMainChatInfo : GarvaFen._ATALBasicUISubWnd<GUIMonoMainChatInfo>
    {
        /// <summary>
        /// Exists only when the mono has an emoji image, so every use checks it for null first.
        /// </summary>
        WCGGuiWndSprite _m_wEmoji;
        public GUIWndMainChatInfo(GUIMonoMainChatInfo _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            if (null != this.wnd.imgEmoji)
            {
                _m_wEmoji = new WCGGuiWndSprite(this.wnd.imgEmoji);
            }
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
        
        }

        protected override void _onReset()
        {
            if (_m_wEmoji != null)
            {
                // Frees only the loaded texture and keeps the wrapper, so a later RefreshInfo can
                // load a new one into it.
                _m_wEmoji.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wEmoji != null)
            {
                _m_wEmoji.discard();
            }
            _m_wEmoji = null;
        }

        public void RefreshInfo(ChatInfo _info)
        {
            if (_info == null)
            {
                return;
            }

            // Exactly one of the text label and the emoji object is enabled, chosen by isEmoji.
            ALUGUICommon.setGameObjEnable(this.wnd.txtSendContent, !_info.isEmoji);
            ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, _info.isEmoji);

            ALUGUICommon.setLabelTxt(this.wnd.txtSendChannel, StringUtil.StringBuild("[", Singleton<ChatMgr>.instance.GetChatChannelString(_info, true), "]"));
            ALUGUICommon.setLabelTxt(this.wnd.txtSendName, _info.isSystem ? string.Empty : _info.senderName);
            if (_info.isEmoji)
            {
                if (_m_wEmoji != null)
                {
                    // With no emoji image the row shows nothing in the body, because the text
                    // label was disabled above.
                    _m_wEmoji.setTexture(_info.emojiMainId, _info.emojiSubId);
                }
            }
            else
            {
                string content = _info.GetContent(true, false);
                ALUGUICommon.setLabelTxt(this.wnd.txtSendContent, content);
            }
        }
    }
}
