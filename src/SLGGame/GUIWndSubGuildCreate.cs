/*
 * Collects the inputs for founding a guild (name, code, flag, language, announcement and join
 * mode) and sends them to GuildMgr once the create button passes its checks. Name and code are
 * typed in a shared text-input window opened with a CreateNameType. The entered value comes back
 * in an UPDATE_CREATE_NAME message, and its legality comes back in a separate UPDATE_NAME_CHECK
 * message. Flag and language arrive either through RefreshWnd or through their own messages, and
 * the flag is drawn by a nested GUIWndSubGuildFlag. The four message handlers are registered in
 * _onShowWnd and removed in _onHideWnd, so messages sent between hide and the next show are not
 * handled here.
 */
using UnityEngine;
using GarvaFen;
using GC2GS;

// 创建公会子界面
namespace SLGGame
{
    public class GUIWndSubGuildCreate : _ATALBasicUISubWnd<GUIMonoSubGuildCreate>
    {
        // 公会名字
        private string _m_wCreateGuildName;
        /// <summary>
        /// Stays string.Empty until an UPDATE_CREATE_NAME message of type GuildName arrives, and
        /// OnClickCreate refuses to send while it is empty.
        /// </summary>
        public string CreateGuildName
        {
            get { return _m_wCreateGuildName; }
        }
        // 公会代号
        private string _m_wCreateGuildCode;
        /// <summary>
        /// Filled only by an UPDATE_CREATE_NAME message of type GuildCode, and it must be non-empty
        /// before OnClickCreate sends.
        /// </summary>
        public string CreateGuildCode
        {
            get { return _m_wCreateGuildCode; }
        }
        // 公会旗帜
        private string _m_wCreateGuildFlag;
        /// <summary>
        /// Set by RefreshWnd or _onUpdateGuildFlag and sent as stored, with no emptiness check in
        /// OnClickCreate.
        /// </summary>
        public string CreateGuildFlag
        {
            get { return _m_wCreateGuildFlag; }
        }
        // 公会语言
        private string _m_wCreateGuildLang;
        /// <summary>
        /// Set by RefreshWnd or _onUpdateGuildLang and, like the flag, sent without an emptiness
        /// check.
        /// </summary>
        public string CreateGuildLang
        {
            get { return _m_wCreateGuildLang; }
        }

        // 公会名字是否合法
        private bool isGuildNameLegal = false;

        // 公会代号是否合法
        private bool isGuildCodeLegal = false;

        // 是否是自由入会
        private bool isFreeMode = true;

        // guild flag wnd
        private GUIWndSubGuildFlag wndFlag;

        /// <summary>
        /// All four values start as string.Empty rather than null, which is what the emptiness
        /// checks in OnClickCreate compare against.
        /// </summary>
        public GUIWndSubGuildCreate(GUIMonoSubGuildCreate _wnd) : base(_wnd)
        {
            _m_wCreateGuildName = string.Empty;
            _m_wCreateGuildCode = string.Empty;
            _m_wCreateGuildFlag = string.Empty;
            _m_wCreateGuildLang = string.Empty;
        }

        /// <summary>
        /// Builds the flag sub-window only when monoFlag is bound, so every later use of wndFlag is
        /// null-checked.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if(null != wnd.monoFlag)
            {
                wndFlag = new GUIWndSubGuildFlag(wnd.monoFlag);
            }
            ALUGUICommon.combineBtnClick(wnd.btnGuildName, OnClickChangeName);
            ALUGUICommon.combineBtnClick(wnd.btnGuildCode, OnClickChangeCode);
            ALUGUICommon.combineBtnClick(wnd.btnDesign, OnClickDesignIcon);
            ALUGUICommon.combineBtnClick(wnd.btnLanguage, OnClickSelectLanguag);
            ALUGUICommon.combineBtnClick(wnd.btnCreate, OnClickCreate);
            ALUGUICommon.combineBtnClick(wnd.btnFreeMode, OnClickFreeMode);
            ALUGUICommon.combineBtnClick(wnd.btnApplyMode, OnClickApplyMode);

            // 初始名合法提示状态
            ALUGUICommon.setGameObjDisable(wnd.goNameLegal);
            ALUGUICommon.setGameObjDisable(wnd.goNameIllegal);
            ALUGUICommon.setGameObjDisable(wnd.goCodeLegal);
            ALUGUICommon.setGameObjDisable(wnd.goCodeIllegal);
            // 默认为自由入会
            isFreeMode = true;
            // The label must agree with isFreeMode, because the mode toggles derive the label from
            // the flag and never read it back.
            ALUGUICommon.setLabelTxt(wnd.txtApplyMode, SLGLanguageSqlite.instance.GetLanguage("$Free_entry"));
        }

        protected override void _onShowWnd()
        {
            // _onHideWnd removes exactly these four handlers, so any handler added here needs a
            // matching removal there.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_NAME, _onUpdateCreateName);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_FLAG, _onUpdateGuildFlag);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, _onUpdateGuildLang);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_NAME, _onUpdateCreateName);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_FLAG, _onUpdateGuildFlag);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, _onUpdateGuildLang);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
        }

        /// <summary>
        /// Forwards the reset to the flag sub-window, which releases its sprite textures.
        /// </summary>
        protected override void _onReset()
        {
            if(wndFlag != null)
            {
                wndFlag.resetWnd();
            }
        }

        /// <summary>
        /// Once wndFlag is cleared, RefreshGuildFlag does nothing.
        /// </summary>
        protected override void _onDiscard()
        {
            if(wndFlag != null)
            {
                wndFlag.discard();
            }
            wndFlag = null;
        }

        // 改公会名称
        private void OnClickChangeName(GameObject _go)
        {
            // The typed result is not returned here; it comes back through an UPDATE_CREATE_NAME
            // message handled by _onUpdateCreateName.
            GUIWndGeneralTextInput.instance.OpenGeneralInput(CreateNameType.GuildName, null);
        }

        // 改公会代号
        private void OnClickChangeCode(GameObject _go)
        {
            GUIWndGeneralTextInput.instance.OpenGeneralInput(CreateNameType.GuildCode, null);
        }

        // 设计公会标志
        private void OnClickDesignIcon(GameObject _go)
        {
            // This window learns the chosen flag only through _onUpdateGuildFlag or RefreshWnd.
            GUIWndGuildFlag.instance.OpenFlagWnd();
        }

        // 选择公会语言
        private void OnClickSelectLanguag(GameObject _go)
        {
            GUIWndGuildLanguageSelection.instance.showWnd();
        }

        // 按下创建按钮
        private void OnClickCreate(GameObject _go)
        {
            // Checks run in a fixed order (empty name, empty code, illegal name, illegal code) and
            // stop at the first failure, so one click shows one tip. The legality flags start
            // false and are set only in _onNameCheck, so creation stays blocked until a successful
            // check has arrived for both name and code.
            if (CreateGuildName == string.Empty)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildNameIsNull"));
                return;
            }
            if (CreateGuildCode == string.Empty)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildCodeIsNull"));
                return;
            }
            if (!isGuildNameLegal)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildNameIsIllegal"));
                return;
            }
            if (!isGuildCodeLegal)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildCodeIsIllegal"));
                return;
            }
            string guildAnnouce = "";
            // A blank announcement is replaced by the localized default tip text, so an untouched
            // field still sends that text.
            if (string.IsNullOrEmpty(wnd.inputAnnounce.text))
            {
                guildAnnouce = SLGLanguageSqlite.instance.GetLanguage("GuildExternalAnnouceTips");
            }
            else
            {
                guildAnnouce = wnd.inputAnnounce.text;
            }
            // Join mode is encoded as 0 for free entry and 1 for apply-to-join, and the flag and
            // language are passed as stored.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_001_GuildCreate(CreateGuildName, CreateGuildCode, CreateGuildFlag, CreateGuildLang,
                guildAnnouce, isFreeMode ? 0 : 1);
        }

        #region 入会方式

        // 点击自由入会
        private void OnClickFreeMode(GameObject _go)
        {
            // Flips the mode rather than setting it, exactly as OnClickApplyMode does. From the
            // default true, one click gives false and the apply-to-join label, and a second click
            // returns to free entry.
            isFreeMode = !isFreeMode;
            ALUGUICommon.setLabelTxt(wnd.txtApplyMode, isFreeMode ? SLGLanguageSqlite.instance.GetLanguage("$Free_entry") :
                SLGLanguageSqlite.instance.GetLanguage("$GuildApplyJoin"));
        }

        // 点击申请入会
        private void OnClickApplyMode(GameObject _go)
        {
            isFreeMode = !isFreeMode;
            ALUGUICommon.setLabelTxt(wnd.txtApplyMode, isFreeMode ? SLGLanguageSqlite.instance.GetLanguage("$Free_entry") :
                SLGLanguageSqlite.instance.GetLanguage("$GuildApplyJoin"));
        }
        #endregion

        #region GUI刷新
        // 更新公会旗帜
        public void RefreshGuildFlag(string _guildFlagStr)
        {
            // Only the nested window is redrawn and _m_wCreateGuildFlag is not touched, so callers
            // store the value themselves before calling this.
            if(wndFlag != null)
            {
                wndFlag.SetGuildFlag(_guildFlagStr);
            }
        }

        // 更新语言
        public void RefreshLanguage(string _language)
        {
            // _language serves both as the stored value and as the lookup key for the label text.
            ALUGUICommon.setLabelTxt(wnd.txtLanguage, SLGLanguageSqlite.instance.GetLanguage(_language));
        }

        // 更新界面
        public void RefreshWnd(string _guildFlagStr,string _language)
        {
            // The values are stored before drawing, so OnClickCreate sends exactly what is
            // displayed; the window is shown last.
            _m_wCreateGuildFlag = _guildFlagStr;
            _m_wCreateGuildLang = _language;
            RefreshGuildFlag(_guildFlagStr);
            RefreshLanguage(_language);
            showWnd();
        }
        #endregion

        private void _onUpdateCreateName(object _objs)
        {
            // The payload must be a SlgMsgCreateName, or the cast throws. Name types other than
            // GuildName and GuildCode are ignored.
            SlgMsgCreateName msg = (SlgMsgCreateName)_objs;
            CreateNameType type = msg.nameType;
            string name = msg.name;

            switch (type)
            {
                case CreateNameType.GuildName:
                    _m_wCreateGuildName = name;
                    ALUGUICommon.setLabelTxt(wnd.txtGuildName, name);
                    ALUGUICommon.setGameObjEnable(wnd.txtGuildName);
                    ALUGUICommon.setGameObjDisable(wnd.goGuildName);
                    // These marks read isGuildNameLegal as it stands now, so they show the last
                    // UPDATE_NAME_CHECK result received before this message. A check result that
                    // arrives later changes the flag but not these marks.
                    ALUGUICommon.setGameObjEnable(wnd.goNameLegal, isGuildNameLegal);
                    ALUGUICommon.setGameObjEnable(wnd.goNameIllegal, !isGuildNameLegal);
                    break;
                case CreateNameType.GuildCode:
                    _m_wCreateGuildCode = name;
                    ALUGUICommon.setLabelTxt(wnd.txtGuildCode, name);
                    ALUGUICommon.setGameObjEnable(wnd.txtGuildCode);
                    ALUGUICommon.setGameObjDisable(wnd.goCode);
                    // Same rule as for the name: the marks reflect isGuildCodeLegal at the moment
                    // the code message arrives.
                    ALUGUICommon.setGameObjEnable(wnd.goCodeLegal, isGuildCodeLegal);
                    ALUGUICommon.setGameObjEnable(wnd.goCodeIllegal, !isGuildCodeLegal);
                    break;
            }
        }
        // 更新公会旗帜
        private void _onUpdateGuildFlag(object _objs)
        {
            // The payload is cast straight to string, and the stored value and the drawn flag are
            // updated together.
            string iconFlag = (string)_objs;
            _m_wCreateGuildFlag = iconFlag;
            RefreshGuildFlag(_m_wCreateGuildFlag);
        }
        // 更新公会语言
        private void _onUpdateGuildLang(object _objs)
        {
            // The stored key and the label are updated together, so the label always matches what
            // OnClickCreate sends.
            string lang = (string)_objs;
            _m_wCreateGuildLang = lang;
            RefreshLanguage(_m_wCreateGuildLang);
        }

        // 检测名条检测结果
        private void _onNameCheck(object _objs)
        {
            // Only a checkRes of Sussess counts as legal, and every other result sets the flag to
            // false. Types other than GuildName and GuildCode are ignored, and nothing on screen
            // is redrawn here.
            SlgMsgNameCheck msg = (SlgMsgNameCheck)_objs;
            CreateNameType type = (CreateNameType)msg.type;
            bool isLegal = (msg.checkRes == CheckNameResEnum.Sussess);

            switch (type)
            {
                case CreateNameType.GuildName:
                    isGuildNameLegal = isLegal;
                    break;
                case CreateNameType.GuildCode:
                    isGuildCodeLegal = isLegal;
                    break;
            }
        }
    }
}
