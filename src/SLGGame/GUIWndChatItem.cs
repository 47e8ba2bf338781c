/*
 * Holds two message panels for one chat line and shows exactly one of them: the local player's own
 * messages go to the right panel, all others to the left. RefreshChatItem fills the visible panel
 * and caches its text height and translate-area height, which the two getters then return. Hide,
 * reset and discard are passed on to both panels.
 */
namespace SLGGame
{
    public class GUIWndChatItem
        : GarvaFen._ATALBasicUISubWnd<GUIMonoChatItem>
    {
        /// <summary>
        /// 其他玩家所发信息的窗体
        /// </summary>
        private GUIWndChatInfoItem _m_wLeftChatInfo;
        /// <summary>
        /// 自己所发信息的窗体
        /// </summary>
        private GUIWndChatInfoItem _m_wRightChatInfo;
        /// <summary>
        /// 翻译区域高度
        /// </summary>
        private float _m_vTranslateHeight;
        /// <summary>
        /// 文本区域高度
        /// </summary>
        private float _m_vPreferredHeight;
        /// <summary>
        /// UI初始化操作
        /// </summary>
        public GUIWndChatItem(GUIMonoChatItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.monoChatLeft)
            {
                _m_wLeftChatInfo = new GUIWndChatInfoItem(wnd.monoChatLeft);
            }

            if (null != wnd.monoChatRight)
            {
                _m_wRightChatInfo = new GUIWndChatInfoItem(wnd.monoChatRight);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            if(null != _m_wLeftChatInfo)
            {
                _m_wLeftChatInfo.hideWnd();
            }

            if(null != _m_wRightChatInfo)
            {
                _m_wRightChatInfo.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if(null != _m_wLeftChatInfo)
            {
                _m_wLeftChatInfo.resetWnd();
            }

            if(null != _m_wRightChatInfo)
            {
                _m_wRightChatInfo.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wLeftChatInfo)
            {
                _m_wLeftChatInfo.discard();
                _m_wLeftChatInfo = null;
            }
            if (null != _m_wRightChatInfo)
            {
                _m_wRightChatInfo.discard();
                _m_wRightChatInfo = null;
            }
        }

        /// <summary>
        /// _init defaults to true, which resets the message to its original text. Pass false to
        /// keep a translated view when the line is refilled.
        /// </summary>
        public void RefreshChatItem(ChatInfo _chatInfo, bool _init = true)
        {
            if(_chatInfo == null) { return; }

            // Despite its name, _left is true for the player's own message, and that message is
            // shown in the right panel.
            bool _left = _chatInfo.isSelf();
            if(_left)
            {
                if(null != _m_wLeftChatInfo)
                {
                    _m_wLeftChatInfo.hideWnd();
                }

                if(null != _m_wRightChatInfo)
                {
                    // showWnd comes before RefreshInfo, so the panel is already listening for
                    // translation replies if RefreshInfo sends a request. Heights are read only
                    // after the content is set.
                    _m_wRightChatInfo.showWnd();
                    _m_wRightChatInfo.RefreshInfo(_chatInfo, _init);

                    _m_vPreferredHeight = _m_wRightChatInfo.GetPerredHeight();
                    _m_vTranslateHeight = _m_wRightChatInfo.GetTranslateHeight();
                }
            }
            else
            {
                if (null != _m_wLeftChatInfo)
                {
                    _m_wLeftChatInfo.showWnd();
                    _m_wLeftChatInfo.RefreshInfo(_chatInfo, _init);
                    
                    _m_vPreferredHeight = _m_wLeftChatInfo.GetPerredHeight();
                    _m_vTranslateHeight = _m_wLeftChatInfo.GetTranslateHeight();
                }

                if(null !=_m_wRightChatInfo)
                {
                    _m_wRightChatInfo.hideWnd();
                }
            }
        }

        /// <summary>
        /// 获取文本高度
        /// </summary>
        public float GetPerredHeight()
        {
            //只刷新显示的分区，但左侧固定分区可以聊天置顶时直接调用
            if(_m_vPreferredHeight == 0)
            {
                // A cached 0 is read as "not measured", so the left panel's label is measured
                // directly. The left panel must exist for this path.
                return _m_wLeftChatInfo.wnd.txtContent.preferredHeight;
            }
            return _m_vPreferredHeight;
        }

        public float GetTranslateHeight()
        {
            // Holds the value from the last RefreshChatItem. It is 0 before the first call and
            // when the shown panel offers no translation.
            return _m_vTranslateHeight;
        }
    }
}
