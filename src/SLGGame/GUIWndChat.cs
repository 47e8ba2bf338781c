/*
 * Runs the chat window, which switches between the system, world and guild channels and a
 * block-list page. Each channel's messages come from ChatMgr and appear in a scrolling container
 * that reads rows through GetChatInfo. Showing registers three message handlers and hiding removes
 * them, so updates redraw only while the window is visible. Every tab change goes through
 * SelectChannel, which sets _m_vChannel and _m_bShowBlock and then redraws through RefreshChannel
 * and RefreshChatTime. Sending builds a ChatSend message carrying either text or an emoji index; a
 * world send starts the cooldown stored in ChatMgr.WorldChatTime, which is mirrored locally in
 * _m_vCDTime.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.Events;

namespace SLGGame
{
    /// <summary>
    /// 聊天界面：系统、世界、公会三个频道的聊天记录（取自 ChatMgr）与屏蔽名单页；
    /// 世界与公会频道可发言，世界频道发言有冷却（ChatMgr.WorldChatTime）。
    /// </summary>
    public class GUIWndChat : SLGBasicUIWnd<GUIWndChat, GUIMonoChat>
    {
        /// <summary>当前显示的频道</summary>
        private ChatChannel _m_vChannel;
        /// <summary>是否在屏蔽名单页</summary>
        private bool _m_bShowBlock;
        /// <summary>当前频道显示的聊天记录</summary>
        private List<ChatInfo> _m_lChatInfoList;
        /// <summary>世界频道发言的剩余冷却秒数</summary>
        private int _m_vCDTime;

        /// <summary>
        /// Each sub-window exists only if its template is present in the loaded layout; otherwise
        /// it is null, and it is null again after discard.
        /// </summary>
        private GUIWndChatContainer _m_wChatContainer;
        private GUIWndChatBlockPlayerGrid _m_wBlockPlayerGrid;
        private GUIWndChatEmojiGrid _m_wEmojiGrid;
        private GUIWndSubSysMsg _m_wSubSysMsg;

        public GUIWndChat()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override String _monoAssetPath
        {
            get { return GUIMonoChat.assetPath; }
        }

        protected override String _monoObjName
        {
            get { return GUIMonoChat.objName; }
        }

        protected override void _onWndInitDone()
        {
            // Without a loaded layout nothing is set up, _m_lChatInfoList stays null, and
            // GetChatInfo returns null for every index.
            if (null == this.wnd)
            {
                return;
            }

            // Starts on the world channel with the block page off.
            _m_vChannel = ChatChannel.World;
            _m_bShowBlock = false;
            _m_lChatInfoList = new List<ChatInfo>();

            if (null != this.wnd.monoContainer)
            {
                _m_wChatContainer = new GUIWndChatContainer(this.wnd.monoContainer);
            }
            if (null != this.wnd.chatBlockPlayerContainerMono)
            {
                _m_wBlockPlayerGrid = new GUIWndChatBlockPlayerGrid(this.wnd.chatBlockPlayerContainerMono);
            }
            if (null != this.wnd.chatEmojiGridMono)
            {
                _m_wEmojiGrid = new GUIWndChatEmojiGrid(this.wnd.chatEmojiGridMono);
            }
            if (null != this.wnd.subSysMsg)
            {
                _m_wSubSysMsg = new GUIWndSubSysMsg(this.wnd.subSysMsg);
            }

            ALUGUICommon.combineBtnClick(this.wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(this.wnd.btnSend, OnClickSend);
            ALUGUICommon.combineBtnClick(this.wnd.btnEmoji, OnClickEmoji);
            ALUGUICommon.combineBtnClick(this.wnd.btnEmojiClose, OnClickEmojiClose);
            ALUGUICommon.combineBtnClick(this.wnd.btnEmojiUse, OnClickEmojiUse);
            ALUGUICommon.combineBtnClick(this.wnd.btnDown, OnClickDown);

            // The cast exposes AddListener on the toggle's onValueChanged. Each handler acts only
            // when its toggle turns on, so the off event of the toggle being left does nothing.
            if (null != this.wnd.tgSystemChat)
                ((UnityEvent<bool>)this.wnd.tgSystemChat.onValueChanged).AddListener(OnClickSystem);
            if (null != this.wnd.tgWorldChat)
                ((UnityEvent<bool>)this.wnd.tgWorldChat.onValueChanged).AddListener(OnClickWorld);
            if (null != this.wnd.tgGuildChat)
                ((UnityEvent<bool>)this.wnd.tgGuildChat.onValueChanged).AddListener(OnClickGuild);
            if (null != this.wnd.tgBlockChat)
                ((UnityEvent<bool>)this.wnd.tgBlockChat.onValueChanged).AddListener(OnClickBlock);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(this.wnd.inputMessage, String.Empty);
            ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, false);

            // Registered on every show and removed in _onHideWnd with the same method groups; the
            // two sets must stay paired, or a hidden window keeps redrawing on updates.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_ALL, UpdateChatAll);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_Channel, UpdateChatChannel);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, RefreshChatTime);

            if (null != _m_wSubSysMsg)
            {
                _m_wSubSysMsg.showWnd();
            }

            // Redraws with a move to the bottom, so the newest message is in view on open.
            RefreshChannel(true);
            // 冷却中的剩余时间立即显示，不等下一次通知
            RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
        }

        protected override void _onHideWnd()
        {
            // Passes the same method groups as _onShowWnd, so exactly the handlers added there are
            // removed.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_ALL, UpdateChatAll);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_Channel, UpdateChatChannel);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CHAT_WORLDTIME, RefreshChatTime);

            if (null != _m_wSubSysMsg)
            {
                _m_wSubSysMsg.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (null != _m_wChatContainer)
            {
                _m_wChatContainer.resetWnd();
            }
            if (null != _m_wBlockPlayerGrid)
            {
                _m_wBlockPlayerGrid.resetWnd();
            }
            if (null != _m_wEmojiGrid)
            {
                _m_wEmojiGrid.resetWnd();
            }
            if (null != _m_wSubSysMsg)
            {
                _m_wSubSysMsg.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wChatContainer)
            {
                _m_wChatContainer.discard();
                _m_wChatContainer = null;
            }
            if (null != _m_wBlockPlayerGrid)
            {
                _m_wBlockPlayerGrid.discard();
                _m_wBlockPlayerGrid = null;
            }
            if (null != _m_wEmojiGrid)
            {
                _m_wEmojiGrid.discard();
                _m_wEmojiGrid = null;
            }
            if (null != _m_wSubSysMsg)
            {
                _m_wSubSysMsg.discard();
                _m_wSubSysMsg = null;
            }
            // With the list dropped, GetChatInfo returns null until the channel is redrawn.
            _m_lChatInfoList = null;
        }

        /// <summary>
        /// 当前频道第 _idx 条聊天（滚动列表的格子取数据用）；超出范围为 null
        /// </summary>
        public ChatInfo GetChatInfo(int _idx)
        {
            // A null list or a negative or too-large index all give null, never an exception.
            if (null == _m_lChatInfoList || _idx < 0 || _idx >= _m_lChatInfoList.Count)
            {
                return null;
            }
            return _m_lChatInfoList[_idx];
        }

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        private void OnClickDown(GameObject _go)
        {
            if (null != _m_wChatContainer)
            {
                _m_wChatContainer.moveToBottom();
            }
        }

        private void OnClickEmoji(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, true);
            if (null != _m_wEmojiGrid)
            {
                _m_wEmojiGrid.showWnd();
                _m_wEmojiGrid.RefreshGrid();
            }
        }

        private void OnClickEmojiClose(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, false);
        }

        /// <summary>
        /// 发送表情面板选中的表情
        /// </summary>
        private void OnClickEmojiUse(GameObject _go)
        {
            // A selectEmoji below 0 means nothing is selected, so the panel stays open and nothing
            // is sent.
            if (null == _m_wEmojiGrid || _m_wEmojiGrid.selectEmoji < 0)
            {
                return;
            }
            ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, false);
            SendChat(_m_wEmojiGrid.selectEmoji);
        }

        private void OnClickSend(GameObject _go)
        {
            // -1 marks a text message, so SendChat reads the input field.
            SendChat(-1);
        }

        /// <summary>
        /// 发言（_emoji 为表情序号，-1 为发送输入的文字）：冷却中不发；被禁言提示；世界频道需达到发言等级
        /// </summary>
        private void SendChat(int _emoji)
        {
            // Only the world and guild channels allow sending, and never from the block page.
            if (_m_bShowBlock || (_m_vChannel != ChatChannel.World && _m_vChannel != ChatChannel.Guild))
            {
                return;
            }
            //冷却时间内不可发送
            if (_m_vChannel == ChatChannel.World && _m_vCDTime > 0)
            {
                return;
            }
            // A missing input field reads as empty, which stops text sends but not emoji sends.
            string _content = null == this.wnd.inputMessage ? String.Empty : this.wnd.inputMessage.text;
            if (_emoji == -1 && String.IsNullOrEmpty(_content))
            {
                return;
            }
            //封号不可发送
            if (Singleton<ChatMgr>.instance.IsBlock)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("BeBanned"));
                return;
            }
            //世界聊天等级
            if (_m_vChannel == ChatChannel.World && !Singleton<CharacterMgr>.instance.CheckConsumeLevel(RefData.GeneralTable.Instance.WorldChatLevel, true))
            {
                return;
            }

            //表情消息不带文字，输入框里的文字留着
            WCGGSClientListener.instance.sendMesByLog(GCWriter_018_001_ChatSend.make_018_001_ChatSend((int)_m_vChannel, _emoji == -1 ? _content : String.Empty, _emoji));
            if (_emoji == -1)
            {
                ALUGUICommon.setLabelTxt(this.wnd.inputMessage, String.Empty);
            }

            //设置世界频道CD的时间
            if (_m_vChannel == ChatChannel.World)
            {
                // The cooldown starts locally as soon as the message is sent. The -1 follows
                // RefreshChatTime's convention: with a WorldChatTime of 10 it receives 9, shows 10
                // seconds and sets _m_vCDTime to 10.
                Singleton<ChatMgr>.instance.WorldChatTime = RefData.GeneralTable.Instance.WorldChatTime;
                RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
            }
        }

        private void OnClickSystem(Boolean _value)
        {
            if (_value)
            {
                // Choosing a channel always leaves the block page, because false is passed for
                // _showBlock.
                SelectChannel(ChatChannel.System, false);
            }
        }

        private void OnClickWorld(Boolean _value)
        {
            if (_value)
            {
                SelectChannel(ChatChannel.World, false);
            }
        }

        private void OnClickGuild(Boolean _value)
        {
            if (!_value)
            {
                return;
            }
            //公会频道需要公会
            if (Singleton<CharacterMgr>.instance.GuildId == 0)
            {
                // With GuildId 0, the toggles are set back to world. Setting tgWorldChat on fires
                // OnClickWorld, which selects the world channel and redraws.
                this.wnd.tgWorldChat.isOn = true;
                this.wnd.tgGuildChat.isOn = false;
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NoGuild"));
                return;
            }
            SelectChannel(ChatChannel.Guild, false);
        }

        private void OnClickBlock(Boolean _value)
        {
            if (_value)
            {
                // The block page keeps _m_vChannel, so the cooldown label and the later redraws
                // still refer to the channel last chosen.
                SelectChannel(_m_vChannel, true);
            }
        }

        private void SelectChannel(ChatChannel _channel, bool _showBlock)
        {
            _m_vChannel = _channel;
            _m_bShowBlock = _showBlock;
            RefreshChannel(true);
            // The cooldown label is recomputed because it shows only on the world channel.
            RefreshChatTime(Singleton<ChatMgr>.instance.WorldChatTime - 1);
        }

        /// <summary>
        /// 有新的聊天
        /// </summary>
        private void UpdateChatAll(System.Object _objs)
        {
            // Scrolls to the bottom so that the new message is in view.
            RefreshChannel(true);
        }

        /// <summary>
        /// 屏蔽名单变化：该玩家的消息不再收，当前页重刷
        /// </summary>
        private void UpdateChatChannel(System.Object _objs)
        {
            // Redraws without scrolling, so the reader's position in the list is kept.
            RefreshChannel(false);
        }

        /// <summary>
        /// 按当前频道刷新页签、输入区与聊天记录
        /// </summary>
        private void RefreshChannel(bool _moveToBottom)
        {
            // Exactly one tab highlight is on, the block one while on the block page; the chat
            // view and the block list are never shown together.
            ALUGUICommon.setGameObjEnable(this.wnd.bgSystemChat, !_m_bShowBlock && _m_vChannel == ChatChannel.System);
            ALUGUICommon.setGameObjEnable(this.wnd.bgWorldChat, !_m_bShowBlock && _m_vChannel == ChatChannel.World);
            ALUGUICommon.setGameObjEnable(this.wnd.bgGuildChat, !_m_bShowBlock && _m_vChannel == ChatChannel.Guild);
            ALUGUICommon.setGameObjEnable(this.wnd.bgBlockChat, _m_bShowBlock);
            ALUGUICommon.setGameObjEnable(this.wnd.goChatWindow, !_m_bShowBlock);
            ALUGUICommon.setGameObjEnable(this.wnd.goBlockList, _m_bShowBlock);
            //系统频道不可发言
            ALUGUICommon.setGameObjEnable(this.wnd.goInput, !_m_bShowBlock && _m_vChannel != ChatChannel.System);

            RefreshRedIcon();

            // The block page neither reloads _m_lChatInfoList nor sets the scroll count, so
            // GetChatInfo keeps serving the channel shown before.
            if (_m_bShowBlock)
            {
                ALUGUICommon.setGameObjEnable(this.wnd.goBlank, false);
                if (null != _m_wBlockPlayerGrid)
                {
                    _m_wBlockPlayerGrid.showWnd();
                }
                return;
            }

            // The list from ChatMgr must not be null, since its Count is read without a check.
            // totalCount comes from the same list that GetChatInfo reads, so the row count and the
            // data agree.
            _m_lChatInfoList = Singleton<ChatMgr>.instance.GetChatInfoList(_m_vChannel);
            ALUGUICommon.setGameObjEnable(this.wnd.goBlank, _m_lChatInfoList.Count == 0);
            if (null != this.wnd.scrollRect)
            {
                this.wnd.scrollRect.totalCount = _m_lChatInfoList.Count;
            }
            if (null != _m_wChatContainer)
            {
                _m_wChatContainer.showWnd();
                _m_wChatContainer.RefreshChatContainer(_m_lChatInfoList, _moveToBottom);
            }
        }

        /// <summary>
        /// 世界与公会频道的未读数
        /// </summary>
        private void RefreshRedIcon()
        {
            // Counts are shown even while that channel is open; a count of 0 hides the badge,
            // though its label is still written.
            int _worldCount = Singleton<ChatMgr>.instance.GetNewChatCount(ChatChannel.World);
            int _guildCount = Singleton<ChatMgr>.instance.GetNewChatCount(ChatChannel.Guild);
            ALUGUICommon.setGameObjEnable(this.wnd.goWorldRedIcon, _worldCount > 0);
            ALUGUICommon.setLabelTxt(this.wnd.txtWorldRedIconNum, _worldCount);
            ALUGUICommon.setGameObjEnable(this.wnd.goGuildRedIcon, _guildCount > 0);
            ALUGUICommon.setLabelTxt(this.wnd.txtGuildRedIconNum, _guildCount);
        }

        /// <summary>
        /// 刷新发送按钮：世界频道冷却中显示剩余秒数(_time + 1)，小于 0 为可发送
        /// </summary>
        private void RefreshChatTime(object _objs)
        {
            // The argument must be a boxed int one less than the seconds left, whether it comes
            // from the UPDATE_CHAT_WORLDTIME message or from the callers here. For example, 0
            // shows 1 second and sets _m_vCDTime to 1, while -1 clears the label. On guild or
            // system the label is always cleared, so returning to world depends on SelectChannel
            // passing WorldChatTime - 1 again.
            int _time = (int)_objs;
            if (_m_vChannel == ChatChannel.World && _time >= 0)
            {
                _m_vCDTime = _time + 1;
                ALUGUICommon.setLabelTxt(this.wnd.txtBtnSendCD, StringUtil.StringBuild(_time + 1, SLGLanguageSqlite.instance.getLanguage("Time_SecondS")));
                return;
            }
            // A _m_vCDTime of 0 is what lets SendChat pass its cooldown check.
            _m_vCDTime = 0;
            ALUGUICommon.setLabelTxt(this.wnd.txtBtnSendCD, String.Empty);
        }
    }
}
