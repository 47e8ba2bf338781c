/*
 * Drives one chat message row. RefreshInfo fills the name, VIP badge, avatar and frame, and send
 * time, then shows either an emoji image or the message text, keeping the plain text in
 * _m_vContent. The translate button switches between the original and a translation, using
 * translateContent cached on the ChatInfo or requesting a new one. On the CN platform the request
 * goes to the game server and the answer comes back as a WAIT_FOR_TRANSLATE message, which the row
 * hears only while shown; on other platforms an HTTP download's JSON reply goes through
 * RefreshTranslateText. Translation state lives on the shared ChatInfo (hasTranslated,
 * translateContent), so it stays with the message when the row is refilled.
 */
namespace SLGGame
{
    public class GUIWndChatInfoItem
        : GarvaFen._ATALBasicUISubWnd<GUIMonoChatInfoItem>
    {
        /// <summary>
        /// 聊天信息实例
        /// </summary>
        private ChatInfo _m_vChatInfo;
        /// <summary>
        /// 是否可以翻译
        /// </summary>
        private bool _m_vCanTranslate;

        /// <summary>
        /// Image wrappers are created in _onWndInitDone only when the matching widget exists, so
        /// every later use checks them for null first.
        /// </summary>
        private WCGGuiWndSprite _m_vVip;
        private WCGGuiWndSprite _m_vSprite;
        private WCGGuiWndSprite _m_vBoard;
        private WCGGuiWndSprite _m_vPlayer;
        private GUIWndSubTitleIcon _m_vTitleIcon;
        /// <summary>
        /// 原文
        /// </summary>
        private string _m_vContent;
        /// <summary>
        /// 失败重试次数
        /// </summary>
        private int _m_iFailCount = 0;
        /// <summary>
        /// UI初始化操作
        /// </summary>
        public GUIWndChatInfoItem(GUIMonoChatInfoItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// Buttons are bound here once. Their handlers read _m_vChatInfo, which stays null until
        /// RefreshInfo runs, so each handler checks it before acting.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if(null == wnd)
            {
                return;
            }

            if(null != wnd.imgIcon)
            {
                _m_vSprite = new WCGGuiWndSprite(wnd.imgIcon);
            }
            if (null != wnd.imgVip)
            {
                _m_vVip = new WCGGuiWndSprite(wnd.imgVip);
            }
            if (null != wnd.imgBoard)
            {
                _m_vBoard = new WCGGuiWndSprite(wnd.imgBoard);
            }
            if (null != wnd.imgPlayer)
            {
                _m_vPlayer = new WCGGuiWndSprite(wnd.imgPlayer);
            }
            if (null != wnd.monoTitleIcon)
            {
                _m_vTitleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);
            }

            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnTranslate, OnClickTranslate);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnIconClick, OnClickIconClick);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnMsgClick, OnClickMsgClick);
        }

        /// <summary>
        /// Listening is tied to visibility. Every shown row gets each WAIT_FOR_TRANSLATE broadcast,
        /// and RefreshTranslate picks out the one meant for it; _onHideWnd unregisters the same
        /// handler.
        /// </summary>
        protected override void _onShowWnd()
        {
            if (null != _m_vTitleIcon) _m_vTitleIcon.showWnd();
            //通知翻译结果
            SlgMsgSend.RegisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, RefreshTranslate);
        }

        protected override void _onHideWnd()
        {
            if (null != _m_vTitleIcon) _m_vTitleIcon.hideWnd();
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, string.Empty);
            SlgMsgSend.UnregisterMsg(SlgMsgType.WAIT_FOR_TRANSLATE, RefreshTranslate);
        }

        /// <summary>
        /// Reset only drops loaded textures and keeps the wrappers for reuse. _onDiscard below
        /// releases the wrappers themselves and nulls the fields.
        /// </summary>
        protected override void _onReset()
        {
            if (null != _m_vSprite)
            {
                _m_vSprite.discardTexture();
            }
            if (null != _m_vBoard)
            {
                _m_vBoard.discardTexture();
            }
            if (null != _m_vPlayer)
            {
                _m_vPlayer.discardTexture();
            }
            if (null != _m_vTitleIcon)
            {
                _m_vTitleIcon.resetWnd();
            }
            if (null != _m_vVip)
            {
                _m_vVip.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_vSprite)
            {
                _m_vSprite.discard();
                _m_vSprite = null;
            }
            if (null != _m_vBoard)
            {
                _m_vBoard.discard();
                _m_vBoard = null;
            }
            if (null != _m_vPlayer)
            {
                _m_vPlayer.discard();
                _m_vPlayer = null;
            }
            if (null != _m_vTitleIcon)
            {
                _m_vTitleIcon.discard();
                _m_vTitleIcon = null;
            }
            if (null != _m_vVip)
            {
                _m_vVip.discard();
                _m_vVip = null;
            }
        }

        /// <summary>
        /// 让后台返回的翻译结果赋值给UI
        /// </summary>
        private void RefreshTranslate(System.Object _obj)
        {
            // The payload is cast without a type check, so WAIT_FOR_TRANSLATE must always carry an
            // SlgMsgTranslate.
            SlgMsgTranslate slg_SlgMsgTranslate = (SlgMsgTranslate)_obj;
            // The reply is matched to this row by its original text, and a row already showing a
            // translation ignores it. Example: rows holding "hi" and "ok" both get a reply whose
            // text is "hi"; only the first row takes it.
            if (!_m_vChatInfo.hasTranslated && slg_SlgMsgTranslate.text.Equals(_m_vContent))
            {
                // An empty translation falls back to the original wording. The row still enters
                // the translated state, and translateContent becomes non-empty, so the next clicks
                // toggle without a new request.
                if (string.IsNullOrEmpty(slg_SlgMsgTranslate.translateText))
                {
                    slg_SlgMsgTranslate.translateText = _m_vContent;
                }
                _m_vChatInfo.translateContent = slg_SlgMsgTranslate.translateText;
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _m_vChatInfo.GetTranslateContent());
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                _m_vChatInfo.hasTranslated = true;
            }
        }

        /// <summary>
        /// 点击翻译
        /// </summary>
        private void OnClickTranslate(UnityEngine.GameObject _go)
        {
            // Three cases: if the row already shows a translation, it goes back to the original;
            // if a translation is cached, it is shown with no request; otherwise a request is
            // sent. In that last case the text changes only when the answer arrives.
            if (_m_vChatInfo == null) { return; }
            //选择切换文本
            if (_m_vChatInfo.hasTranslated)
            {
                _m_vChatInfo.hasTranslated = false;
                // The label uses GetContent(true, true), the same form RefreshInfo shows. Requests
                // and reply matching use the GetContent(false, false) text kept in _m_vContent.
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _m_vChatInfo.GetContent(true, true));
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_original"));
            }
            //已下载翻译结果，直接显示
            else if(!string.IsNullOrEmpty(_m_vChatInfo.translateContent))
            {
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _m_vChatInfo.GetTranslateContent());
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                _m_vChatInfo.hasTranslated = true;
            }
            //需要获取翻译
            else
            { 
                TranslateText();
            }
        }

        /// <summary>
        /// 点击图标
        /// </summary>
        private void OnClickIconClick(UnityEngine.GameObject _go)
        {
            // The profile opens only for another real player: the message must not be a system
            // message, must have playerInfo, and must not carry the local player's id.
            if (_m_vChatInfo != null && _m_vChatInfo.playerInfo != null && _m_vChatInfo.senderId != Singleton<CharacterMgr>.instance.PlayerId && !_m_vChatInfo.isSystem)
            {
                SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.showWnd(null);
                SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.InitInfo(_m_vChatInfo.playerInfo);
            }
        }

        /// <summary>
        /// 点击Msg
        /// </summary>
        private void OnClickMsgClick(UnityEngine.GameObject _go)
        {
            if(_m_vChatInfo != null)
            {
                // clickType picks the action. Coordinate moves the world map and also closes the
                // chat window. Report fetches the shared report by its two ids. None and unknown
                // values do nothing.
                switch(_m_vChatInfo.clickType)
                {
                    case ChatClickType.None:
                        break;
                    case ChatClickType.Coordinate:
                        Singleton<WorldMapMgr>.instance.GoToCoordinate(_m_vChatInfo.targetCoordinate);
                        SLGBasicUIWnd<GUIWndChat, GUIMonoChat>.instance.hideWnd();
                        break;
                    case ChatClickType.DreamCompetition:
                        SLGBasicUIWnd<GUIWndCityContentionWar, GUIMonoCityContentionWar>.instance.showWnd();
            			break;
                    case ChatClickType.Report:
                        Singleton<MailMgr>.instance.GetShareReport(_m_vChatInfo.userRepID, _m_vChatInfo.mailRepID);
                        break;
                    case ChatClickType.GuildRecruit:
                        // A guild id of 0 counts as no guild, so nothing opens.
                        if (_m_vChatInfo.senderGuildId != 0)
                        {
                            SLGBasicUIWnd<GUIWndGuildBaseInfo, GUIMonoGuildBaseInfo>.instance.OpenByProtol(_m_vChatInfo.senderGuildId);
                        }
                        break;
					default:
						break;
                }
            }
        }

        /// <summary>
        /// 文本翻译
        /// </summary>
        private void TranslateText()
        {
            // The request uses the stored plain text, not the label. Emoji rows, whose _m_vContent
            // is empty, therefore never send one.
            string _text = _m_vContent;
            if (!string.IsNullOrEmpty(_text))
            {
                // On CN the text goes to the game server. The answer returns later as a
                // WAIT_FOR_TRANSLATE broadcast handled by RefreshTranslate, so it reaches the row
                // only while the row is shown.
                if (GarvaFen.ALSOGlobalSetting.Instance.platType == GarvaFen.BRIDAVEXPlatType.CN)
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_018_007_TextTranslation.make_018_007_TextTranslation(_text));
                }
                else
                {
                    // The key, the URL-escaped text and the target language from SettingMgr fill
                    // the three placeholders in that order.
                    string  _requestUrl = "https://translation.googleapis.com/language/translate/v2?key={0}&q={1}&target={2}";
                    string _url = string.Format(_requestUrl, RefData.GeneralTable.Instance.GoogleTranslateKey, UnityEngine.WWW.EscapeURL(_text), 
                        Singleton<SettingMgr>.instance.GetTranslateTarget());
                    // A late answer is shown only while this row still shows the message it was asked for.
                    ChatInfo _reqInfo = _m_vChatInfo;
                    // The callback receives the response string, which RefreshTranslateText parses
                    // as JSON.
                    GarvaFen.ChatTranslateDownloadDealer.InitDownload((_res) =>
                    {
                        if (_reqInfo == _m_vChatInfo && _text.Equals(_m_vContent))
                        {
                            RefreshTranslateText(_res);
                        }
                    }, _url);
                }
            }
        }

        /// <summary>
        /// 翻译结果显示在界面
        /// </summary>
        private void RefreshTranslateText(string _text)
        {
            // An empty response leaves the row as it is and translateContent empty, so a later
            // click sends a new request.
            if (!string.IsNullOrEmpty(_text))
            {
                // If no translation can be read from the JSON, the original text is used instead,
                // and the message is still marked as translated.
                string _result = Singleton<Translation>.instance.GetTranslatedTextByLitJson(_text);
                if (string.IsNullOrEmpty(_result))
                {
                    _result = _m_vContent;
                }
                _m_vChatInfo.translateContent = _result;
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _m_vChatInfo.GetTranslateContent());
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                _m_vChatInfo.hasTranslated = true;
            }
        }

        /// <summary>
        /// 刷新信息
        /// </summary>
        public void RefreshInfo(ChatInfo _info, bool _init = false)
        {
            if (_info == null) { return; }
            _m_vChatInfo = _info;

            // Translation is offered only for text from other players. Emoji messages and the
            // player's own messages get a hidden translate area, and GetTranslateHeight then
            // reports 0.
            _m_vCanTranslate = !_info.isEmoji && !_info.isSelf();
            // With _init the message starts in its original form. Without it, a message already
            // switched to translated stays translated when the row is refilled.
            if (_init)
            {
                _m_vChatInfo.hasTranslated = false;
            }

            if(null != _m_vTitleIcon)
            {
                // The title icon needs playerInfo.id, so it is hidden for system messages and for
                // senders without playerInfo.
                if(_info.isSystem || null == _info.playerInfo)
                {
                    _m_vTitleIcon.hideWnd();
                }
                else
                {
                    _m_vTitleIcon.showWnd();
                    _m_vTitleIcon.SetPointInfo(_info.playerInfo.id, true);
                }
            }

            if(null != _m_vVip)
            {
                // This expects the VIP table to hold an entry for senderVipLevel with at least one
                // icon.
                var _vipData = RefData.VipTable.VipsByKey(_info.senderVipLevel);

                _m_vVip.setTexture(_vipData.Icon(0).Value.MainId, _vipData.Icon(0).Value.SubId);
            }
			GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtName, _info.isSystem ? SLGLanguageSqlite.instance.getLanguage("$SystemShopSpace") : _info.GetName());
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtVipLevel, _info.isSystem ? string.Empty : StringUtil.StringBuild("Vip ", _info.senderVipLevel));
            GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtSendTime, _info.sendTime.ToString("yyyy/MM/dd HH:mm:ss"));
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goEmoji, _info.isEmoji);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.txtContent, !_info.isEmoji);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goTranslate, _m_vCanTranslate);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goIcon, !_info.isSystem);
            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goSystem, _info.isSystem);

            GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goShareReport, _info.clickType == ChatClickType.Report);
            // Non-system rows read playerInfo.icon here, so a non-system message is expected to
            // carry playerInfo.
            if (null != _m_vPlayer && !_info.isSystem)
            {
                _m_vPlayer.setTexture(_info.playerInfo.icon);
                if (null != _m_vBoard)
                {
                    // The frame texture follows hero quality: icon id leads to a MasterIconDoc,
                    // its HeroId to an item, and that item's Quality to the frame texture from
                    // ItemMgr.
                    var _iconItem = RefData.MasterIconDocTable.MasterIconDocsByKey(_info.playerInfo.icon);
                    var _hero_item = RefData.ItemTable.ItemsByKey(_iconItem.HeroId);
                    _m_vBoard.setTexture(SLGGame.Singleton<ItemMgr>.instance.GetItemFrameTexture(_hero_item.Quality).MainId, SLGGame.Singleton<ItemMgr>.instance.GetItemFrameTexture(_hero_item.Quality).SubId);
                }
            }

            if (_info.isEmoji)
            {
                _m_vContent = string.Empty;
                if (null != _m_vSprite)
                {
                    _m_vSprite.setTexture(_info.emojiMainId, _info.emojiSubId);
                }
            }
            else
            {
                // _m_vContent must be set before the translated-state check below, because
                // TranslateText and the reply matching both read it.
                _m_vContent = _info.GetContent(false, false);
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _info.GetContent(true, true));
                GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_original"));
            }

            // This restores a translated view chosen earlier. A cached translation is shown at
            // once. If the message is marked translated but nothing is cached, a request is sent
            // and the original stays visible until the answer arrives.
            if (_m_vChatInfo.hasTranslated)
            {
                if (!string.IsNullOrEmpty(_m_vChatInfo.translateContent))
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtContent, _m_vChatInfo.GetTranslateContent());
                    GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.txtTranslateTip, SLGLanguageSqlite.instance.GetLanguage("text_translated"));
                    _m_vChatInfo.hasTranslated = true;
                }
                else //请求Url上该返回信息翻译
                {
                    TranslateText();
                }
            }
        }


        /// <summary>
        /// 获取文本高度
        /// </summary>
        public float GetPerredHeight()
        {
            // Returns 0 when the widgets are missing. GUIWndChatItem reads 0 as "not measured" and
            // then measures the left panel's label itself.
            if(null == wnd || null == wnd.txtContent)
            {
                return 0;
            }

            return wnd.txtContent.preferredHeight;
        }

        public float GetTranslateHeight()
        {
            // Returns 0 whenever RefreshInfo hid the translate area, so rows with no translation
            // report no translate height.
            if (null == wnd || null == wnd.goTranslate || !_m_vCanTranslate)
            {
                return 0;
            }
            UnityEngine.Rect _rect = wnd.goTranslate.GetComponent<UnityEngine.RectTransform>().rect;
            return _rect.height; 
        }
    }
}
