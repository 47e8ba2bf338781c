/*
 * Drives the main-screen chat preview: a fixed set of line widgets, a system-message sub window,
 * an unread badge, and a button that opens the full chat. While shown it listens for three chat
 * messages and redraws from ChatMgr. UPDATE_CHAT_ALL and UPDATE_CHAT_Channel refresh both the
 * badge and the lines; UPDATE_CHAT_REDICON refreshes only the badge. On show it sends
 * UPDATE_CHAT_ALL itself, so the preview is filled straight away.
 */
namespace SLGGame
{
	public class GUIWndMainChat
		: GarvaFen._ATALBasicUISubWnd<GUIMonoMainChat>
	{
		private GUIWndSubSysMsg subSysMsg;

		/// <summary>
		/// There is one wrapper per line widget, and its length caps how many recent messages the
		/// preview can show.
		/// </summary>
		private System.Collections.Generic.List<GUIWndMainChatInfo> _m_lChatInfoList;

		public GUIWndMainChat(GUIMonoMainChat _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if(null == wnd)
			{
				return;
			}

			if(null != wnd.subSysMsg)
			{
                subSysMsg = new GUIWndSubSysMsg(wnd.subSysMsg);
			}
			if (null != wnd.monoMainChatInfoList)
			{
				_m_lChatInfoList = new System.Collections.Generic.List<GUIWndMainChatInfo>();
				for(int i = 0; i < wnd.monoMainChatInfoList.Count; ++i)
				{
                    _m_lChatInfoList.Add(new GUIWndMainChatInfo(wnd.monoMainChatInfoList[i]));
				}
			}

            Singleton<ChatMgr>.instance.GetNewChatCount();

            GarvaFen.ALUGUICommon.combineBtnClick(this.wnd.btnChat, OnClickChat);
		}

		protected override void _onShowWnd()
		{
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_ALL, UpdateChatAll);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_Channel, UpdateChatChannel);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_REDICON, UpdateChatRedIcon);
            // This is sent after the handlers are registered, so this window receives it too.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CHAT_ALL);

			if(null != subSysMsg)
			{
                subSysMsg.showWnd();
			}
		}

		protected override void _onHideWnd()
		{
            // These unregister the same three handlers added in _onShowWnd, so a hidden preview
            // does not redraw.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_ALL, UpdateChatAll);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_Channel, UpdateChatChannel);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_REDICON, UpdateChatRedIcon);
            if (null != subSysMsg)
            {
                subSysMsg.hideWnd();
            }
		}

		protected override void _onReset()
		{
			if(null != _m_lChatInfoList)
			{
				for(int i = 0; i < _m_lChatInfoList.Count; ++i)
				{
					_m_lChatInfoList[i].resetWnd();
				}
			}

			if(null != subSysMsg)
			{
                subSysMsg.resetWnd();
			}
		}

		protected override void _onDiscard()
		{
			if(null != _m_lChatInfoList)
			{
				for(int i = 0; i < _m_lChatInfoList.Count; ++i)
				{
					_m_lChatInfoList[i].discard();
				}
				_m_lChatInfoList.Clear();
			}
			_m_lChatInfoList = null;

			if(null != subSysMsg)
			{
                subSysMsg.discard();
				subSysMsg = null;
			}
		}

        /// <summary>
        /// 刷新红点显示
        /// </summary>
        private void RefreshRedIcon(int _count)
        {
            // The badge is visible only for a positive count, but the number label is set even
            // when the badge is hidden.
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goRedIcon, _count > 0);
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtRedIconNum, _count);
        }

        /// <summary>
        /// 更新最近聊天记录
        /// </summary>
        private void UpdateChatAll(System.Object _objs)
        {
            RefreshRedIcon(Singleton<ChatMgr>.instance.GetNewChatCount());
            RefreshInfo(Singleton<ChatMgr>.instance.GetRecentChatInfoList());
        }

        /// <summary>
        /// 更新有效聊天频道
        /// </summary>
        private void UpdateChatChannel(System.Object _objs)
        {
            RefreshRedIcon(Singleton<ChatMgr>.instance.GetNewChatCount());
            RefreshInfo(Singleton<ChatMgr>.instance.GetRecentChatInfoList());
        }

        /// <summary>
        /// 更新红点提示
        /// </summary>
        private void UpdateChatRedIcon(System.Object _objs)
        {
            RefreshRedIcon(Singleton<ChatMgr>.instance.GetNewChatCount());
        }

        /// <summary>
        /// 点击聊天区域
        /// </summary>
        private void OnClickChat(UnityEngine.GameObject _go)
        {
            // When ReNameTimes is 0, the chat does not open. A blank mask blocks input and a tip
            // is shown; the tip's callback removes the mask and opens the role-name input instead.
            if (Singleton<CharacterMgr>.instance.ReNameTimes == 0)
            {
                SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.OpenWindow(false);
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                    SLGLanguageSqlite.instance.GetLanguage("PlayerNameFirst"),
                    () =>
                    {
                        SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.CloseWindow(false);
                        SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>.instance.OpenGeneralInput(CreateNameType.RoleName);
                    });
                return;
            }

            SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance.showWnd();
        }

		/// <summary>
		/// 刷新信息
		/// </summary>
		public void RefreshInfo(System.Collections.Generic.List<ChatInfo> _infoList)
		{
			// Messages are placed by index: message i goes to widget i. Messages beyond the widget
			// count are dropped, and widgets beyond the message count are hidden. Example: with 5
			// widgets and 3 messages, widgets 0–2 are filled and shown and 3–4 are hidden; with 7
			// messages, only the first 5 appear.
			if(_infoList == null || _m_lChatInfoList == null) { return; }

			for(int i = 0; i < _infoList.Count; i++)
			{
				if(_m_lChatInfoList.Count > i)
				{
					_m_lChatInfoList[i].RefreshInfo(_infoList[i]);
					_m_lChatInfoList[i].showWnd();
				}
			}

			for(int i = _infoList.Count; i < _m_lChatInfoList.Count; ++i)
			{
				_m_lChatInfoList[i].hideWnd();
			}
		}
	}
}
