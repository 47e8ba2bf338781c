namespace SLGGame
{
    using GarvaFen;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Mailbox window holding the current category, the multi-select state and the row counts used
    /// for paging between mails.
    /// </summary>
    public class GUIWndMailList : SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>
    {
        private GUIWndMailListContainer _m_wGUIWndMailListContainer;
        private MailMainType _m_vMailType;
        /// <summary>
        /// Mail ids chosen in multi-select mode, kept free of duplicates by RefreshSelect.
        /// </summary>
        private List<long> _m_vSelectList;
        /// <summary>
        /// _m_vMailCount counts rows; _m_vTotalCount counts every mail, including those grouped
        /// under a row. Rows with subMailList sizes 1, 4 and 1 give a mail count of 3 and a total
        /// of 6.
        /// </summary>
        private int _m_vMailCount;
        private int _m_vTotalCount;
        /// <summary>
        /// False only while OpenWindow/InitShow run, so _onShowWnd leaves InitMailInfo to them and
        /// the list is not loaded twice.
        /// </summary>
        private bool openInit;
        /// <summary>
        /// Reset to true on every hide, so a caller passing false affects only that one opening.
        /// </summary>
        private bool showMoveToTop;
        /// <summary>
        /// Scratch buffer shared by delete and mark-read for selected ids that vanished from
        /// mailInfoDic; cleared before each use.
        /// </summary>
        private List<long> unuseList = new List<long>();
        public GUIWndMailList() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
            this.showMoveToTop = true;
        }

        protected override void _onDiscard()
        {
            if (this._m_wGUIWndMailListContainer != null)
            {
                this._m_wGUIWndMailListContainer.resetWnd();
            }
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, new MsgCallBack(this.RefreshMainType));
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_READ, new MsgCallBack(this.UpdateMailRead));
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MAIL_Collect, new MsgCallBack(this.UpdateMailCollect));
            this.showMoveToTop = true;
        }

        protected override void _onReset()
        {
            if (this._m_wGUIWndMailListContainer != null)
            {
                this._m_wGUIWndMailListContainer.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_MAINTYPE, new MsgCallBack(this.RefreshMainType));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_READ, new MsgCallBack(this.UpdateMailRead));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MAIL_Collect, new MsgCallBack(this.UpdateMailCollect));
            if (this.openInit)
            {
                // Opened without OpenWindow, so the current category's list is rebuilt here.
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
            }
            Singleton<MailMgr>.instance.IsBattleBack = false;
            this.RefreshMail(true, this.showMoveToTop);
            // Every show starts with multi-select turned off.
            this.RefreshMultiSelect(false);
        }

        protected override void _onWndInitDone()
        {
            if (wnd == null)
            {
                return;
            }
            if (wnd.MailListGridMono != null)
            {
                _m_wGUIWndMailListContainer = new GUIWndMailListContainer(wnd.MailListGridMono);
            }
            this._m_vSelectList = new List<long>();
            this._m_vMailType = MailMainType.System;
            ALUGUICommon.combineBtnClick(wnd.btnClose, this.OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnMultiSelect, this.OnClickBtnMultiSelect);
            ALUGUICommon.combineBtnClick(wnd.btnRec, this.OnClickRec);
            ALUGUICommon.combineBtnClick(wnd.btnDel, this.OnClickBtnDel);
            ALUGUICommon.combineBtnClick(wnd.btnMarkRead, this.OnClickBtnMarkRead);
            ALUGUICommon.combineBtnClick(wnd.btnExit, this.OnClickBtnExit);
            ALUGUICommon.combineBtnClick(wnd.btnSendMail, this.OnClickBtnSendMail);
            wnd.tgSystem.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnClickTgSystem));
            wnd.tgWarReport.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnClickTgWarReport));
            wnd.tgLetter.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnClickTgLetter));
            wnd.tgCollect.onValueChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnClickTgCollect));
        }

        /// <summary>
        /// Reloads the current category without scrolling, keeping the player's position.
        /// </summary>
        private void RefreshMainType(object _params)
        {
            Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
            this.RefreshMail(true, false);
        }

        /// <summary>
        /// A mail grouped under a root mail is shown on the root's row, so the unread count is
        /// refreshed at the root's grid index. A rootMail of -1 or equal to its own sId means the
        /// mail is its own row.
        /// </summary>
        private void UpdateMailRead(object _params)
        {
            long _mailId = (long) _params;
            MailInfo _tMailInfo = Singleton<MailMgr>.instance.mailInfoDic[_mailId];
            if ((Singleton<MailMgr>.instance.mailInfoDic == null) || (_tMailInfo == null))
            {
                return;
            }
            if ((_tMailInfo.rootMail != _tMailInfo.sId) && (_tMailInfo.rootMail != -1L))
            {
                _tMailInfo = Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(_tMailInfo.rootMail) ? Singleton<MailMgr>.instance.mailInfoDic[_tMailInfo.rootMail] : null;
            }
            if (_tMailInfo == null)
            {
                return;
            }
            if (Singleton<MailMgr>.instance.MailIndexDic.ContainsKey(_tMailInfo.sId))
            {
                int _tGridIndex = Singleton<MailMgr>.instance.MailIndexDic[_tMailInfo.sId];
                this._m_wGUIWndMailListContainer.mailListItems[_tGridIndex].RefreshUnReadNum(_tMailInfo);
            }
            this.RefreshTgRedDot(true);
        }

        private void UpdateMailCollect(object _params)
        {
            long _mailId = (long) _params;
            MailInfo _tMailInfo = Singleton<MailMgr>.instance.mailInfoDic[_mailId];
            // Rebuilds the rows, leaving the current tab's badge and the scroll position alone.
            this.RefreshMail(false, false);
        }

        /// <summary>
        /// Keys 1 to 4 feed the System, WarReport, Letter and Collect badges. An unread collected
        /// mail counts only toward key 4, never toward its own category. Types without a key are
        /// ignored. With _includeSelf false, the badge of the current tab is left as it is and the
        /// other three are still refreshed.
        /// </summary>
        private void RefreshTgRedDot(bool _includeSelf = true)
        {
            Dictionary<int, int> _tRedCount = new Dictionary<int, int>();
            _tRedCount[1] = 0;
            _tRedCount[2] = 0;
            _tRedCount[3] = 0;
            _tRedCount[4] = 0;
            // Only unread mails are counted.
            foreach (MailInfo _tInfo in Singleton<MailMgr>.instance.mailInfoDic.Values)
            {
                if (!_tInfo.isRead)
                {
                    if (_tInfo.isCollect)
                    {
                        _tRedCount[4]++;
                        continue;
                    }
                    if (_tRedCount.ContainsKey((int) _tInfo.mailMainType))
                    {
                        _tRedCount[(int) _tInfo.mailMainType]++;
                    }
                }
            }
            if ((this._m_vMailType == MailMainType.System) && _includeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goSRedDot, _tRedCount[1] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtSRedDotNum, _tRedCount[1]);
            }
            else if (this._m_vMailType != MailMainType.System)
            {
                ALUGUICommon.setGameObjEnable(wnd.goSRedDot, _tRedCount[1] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtSRedDotNum, _tRedCount[1]);
            }
            if ((this._m_vMailType == MailMainType.WarReport) && _includeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goWRedDot, _tRedCount[2] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtWRedDotNum, _tRedCount[2]);
            }
            else if (this._m_vMailType != MailMainType.WarReport)
            {
                ALUGUICommon.setGameObjEnable(wnd.goWRedDot, _tRedCount[2] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtWRedDotNum, _tRedCount[2]);
            }
            if ((this._m_vMailType == MailMainType.Letter) && _includeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goLRedDot, _tRedCount[3] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtLRedDotNum, _tRedCount[3]);
            }
            else if (this._m_vMailType != MailMainType.Letter)
            {
                ALUGUICommon.setGameObjEnable(wnd.goLRedDot, _tRedCount[3] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtLRedDotNum, _tRedCount[3]);
            }
            if ((this._m_vMailType == MailMainType.Collect) && _includeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goCRedDot, _tRedCount[4] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtCRedDotNum, _tRedCount[4]);
            }
            else if (this._m_vMailType != MailMainType.Collect)
            {
                ALUGUICommon.setGameObjEnable(wnd.goCRedDot, _tRedCount[4] > 0);
                ALUGUICommon.setLabelTxt(wnd.txtCRedDotNum, _tRedCount[4]);
            }
        }

        /// <summary>
        /// Returns before touching the badges when MailInfoList is null.
        /// </summary>
        private void RefreshMail(bool _includeSelf = true, bool _moveToTop = false)
        {
            if (Singleton<MailMgr>.instance.MailInfoList == null)
            {
                return;
            }
            this.RefreshTgRedDot(_includeSelf);
            this._m_vMailCount = Singleton<MailMgr>.instance.MailInfoList.Count;
            this._m_vTotalCount = 0;
            for (int i = 0; i < Singleton<MailMgr>.instance.MailInfoList.Count; i++)
            {
                this._m_vTotalCount += Singleton<MailMgr>.instance.MailInfoList[i].subMailList.Count;
            }
            if (this._m_wGUIWndMailListContainer != null)
            {
                this._m_wGUIWndMailListContainer.RefreshMail(Singleton<MailMgr>.instance.MailInfoList);
                if (_moveToTop)
                {
                    this._m_wGUIWndMailListContainer.moveToTop();
                }
            }
        }

        /// <summary>
        /// Builds the rows for the current category. Non-collected mails of that category are kept
        /// only while eTime is still ahead of the client clock. Collected mails appear only under
        /// Collect, whatever their expiry.
        /// </summary>
        private List<MailInfo> InitMailInfo()
        {
            List<MailInfo> _tMailInfoList = new List<MailInfo>();
            DateTime _tCurDateTime = TimeUtil.GetCurrentTimeByClient();
            foreach (MailInfo _tMailInfoTemp in Singleton<MailMgr>.instance.mailInfoDic.Values)
            {
                if ((_tMailInfoTemp.mailMainType == this._m_vMailType) && !_tMailInfoTemp.isCollect)
                {
                    TimeSpan _tSpendTime = _tMailInfoTemp.eTime - _tCurDateTime;
                    if (_tSpendTime.TotalSeconds > 0.0)
                    {
                        _tMailInfoList.Add(_tMailInfoTemp);
                        continue;
                    }
                }
                if (_tMailInfoTemp.isCollect && (this._m_vMailType == MailMainType.Collect))
                {
                    _tMailInfoList.Add(_tMailInfoTemp);
                }
            }
            // Unread mails come before read ones (false sorts first). Unread mails are ordered
            // newest sTime first. Read mails put not-yet-gained ones first, then newest first.
            _tMailInfoList.Sort(delegate (MailInfo s1, MailInfo s2) {
                int _tCompareReult = s1.isRead.CompareTo(s2.isRead);
                if (_tCompareReult == 0)
                {
                    if (s1.isRead)
                    {
                        _tCompareReult = s1.isGain.CompareTo(s2.isGain);
                        if (_tCompareReult == 0)
                        {
                            return s2.sTime.CompareTo(s1.sTime);
                        }
                    }
                    else
                    {
                        return s2.sTime.CompareTo(s1.sTime);
                    }
                }
                return _tCompareReult;
            });
            // The first mail of each multi type in sorted order becomes the group head. Its
            // subMailList is cleared, then every mail of that type, the head included, is
            // appended. The other members are then removed from the list. Sorted A(spy), B, C(spy)
            // gives rows [A, B] with A.subMailList = [A, C].
            Dictionary<int, MailInfo> _tMultiMailsInfo = new Dictionary<int, MailInfo>();
            for (int i = 0; i < _tMailInfoList.Count; i++)
            {
                if (_tMailInfoList[i].mailMultiType != MailMultiType.Null)
                {
                    if (!_tMultiMailsInfo.ContainsKey((int) _tMailInfoList[i].mailMultiType))
                    {
                        _tMultiMailsInfo[(int) _tMailInfoList[i].mailMultiType] = _tMailInfoList[i];
                        _tMailInfoList[i].subMailList.Clear();
                    }
                    _tMultiMailsInfo[(int) _tMailInfoList[i].mailMultiType].subMailList.Add(_tMailInfoList[i]);
                }
            }
            foreach (MailInfo _tMultiType in _tMultiMailsInfo.Values)
            {
                // Starts at 1 because entry 0 is the head, which stays in the list.
                for (int i = 1; i < _tMultiType.subMailList.Count; i++)
                {
                    _tMailInfoList.Remove(_tMultiType.subMailList[i]);
                }
            }
            return _tMailInfoList;
        }

        /// <summary>
        /// The menu is always shown. This changes only the multi-select widgets and the row
        /// checkboxes; _m_vSelectList itself is not cleared here.
        /// </summary>
        private void RefreshMultiSelect(bool _show)
        {
            ALUGUICommon.setGameObjEnable(wnd.goMenu, true);
            ALUGUICommon.setGameObjEnable(wnd.goMultiSelect, _show);
            ALUGUICommon.setButtonEnable(wnd.btnDel, _show);
            ALUGUICommon.setButtonEnable(wnd.btnMarkRead, _show);
            ALUGUICommon.setButtonEnable(wnd.btnRec, _show);
            this._m_wGUIWndMailListContainer.RefreshSelect(_show);
        }

        /// <summary>
        /// onValueChanged also fires with false on the toggle being switched off; only the one
        /// switched on reloads.
        /// </summary>
        private void OnClickTgSystem(bool _value)
        {
            if (_value)
            {
                this.RefreshMultiSelect(false);
                this._m_vMailType = MailMainType.System;
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, true);
            }
        }

        private void OnClickTgWarReport(bool _value)
        {
            if (_value)
            {
                this.RefreshMultiSelect(false);
                this._m_vMailType = MailMainType.WarReport;
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, true);
            }
        }

        private void OnClickTgLetter(bool _value)
        {
            if (_value)
            {
                this.RefreshMultiSelect(false);
                this._m_vMailType = MailMainType.Letter;
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, true);
            }
        }

        private void OnClickTgCollect(bool _value)
        {
            if (_value)
            {
                this.RefreshMultiSelect(false);
                this._m_vMailType = MailMainType.Collect;
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, true);
            }
        }

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        /// <summary>
        /// Claims only selected mails that are still known, not yet gained and carrying items or
        /// resources.
        /// </summary>
        private void OnClickRec(GameObject _go)
        {
            List<long> idsDt = new List<long>();
            for (int i = 0; i < this._m_vSelectList.Count; i++)
            {
                if (Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(this._m_vSelectList[i]))
                {
                    MailInfo _tInfo = Singleton<MailMgr>.instance.mailInfoDic[this._m_vSelectList[i]];
                    if (!_tInfo.isGain && ((_tInfo.itemList.Count > 0) || (_tInfo.resList.Count > 0)))
                    {
                        idsDt.Add(this._m_vSelectList[i]);
                    }
                }
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_010_OneKeyGainMailItem.make_011_010_OneKeyGainMailItem(idsDt));
            this.RefreshMultiSelect(false);
        }

        /// <summary>
        /// Turns multi-select on unless everything is already selected, in which case it turns it
        /// off. With a total of 6 and 6 selected, the menu closes.
        /// </summary>
        private void OnClickBtnMultiSelect(GameObject _go)
        {
            this.RefreshMultiSelect(this._m_vTotalCount != this._m_vSelectList.Count);
        }

        /// <summary>
        /// The scan stops at the first selected mail not yet gained and asks for confirmation
        /// before deleting.
        /// </summary>
        private void OnClickBtnDel(GameObject _go)
        {
            bool _isFoundGainMail = false;
            this.unuseList.Clear();
            for (int i = 0; i < this._m_vSelectList.Count; i++)
            {
                if (!Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(this._m_vSelectList[i]))
                {
                    this.unuseList.Add(this._m_vSelectList[i]);
                    continue;
                }
                if (!Singleton<MailMgr>.instance.mailInfoDic[this._m_vSelectList[i]].isGain)
                {
                    _isFoundGainMail = true;
                    break;
                }
            }
            if (_isFoundGainMail)
            {
                GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("UnReceivedTips"),
                delegate () {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(this._m_vSelectList));
                    this.RefreshMultiSelect(false);
                }, null, true);
            }
            else
            {
                // Ids no longer present in mailInfoDic are dropped before the request is sent.
                this._m_vSelectList.RemoveAll((long a) => this.unuseList.Contains(a));
                WCGGSClientListener.instance.sendMesByLog(GCWriter_011_004_DelMail.make_011_004_DelMail(this._m_vSelectList));
                this.RefreshMultiSelect(false);
            }
        }

        private void OnClickBtnMarkRead(GameObject _go)
        {
            this.unuseList.Clear();
            for (int i = 0; i < this._m_vSelectList.Count; i++)
            {
                if (!Singleton<MailMgr>.instance.mailInfoDic.ContainsKey(this._m_vSelectList[i]))
                {
                    this.unuseList.Add(this._m_vSelectList[i]);
                }
            }
            // Ids no longer present in mailInfoDic are dropped so only known mails are marked
            // read.
            this._m_vSelectList.RemoveAll((long a) => this.unuseList.Contains(a));
            WCGGSClientListener.instance.sendMesByLog(GCWriter_011_003_ReadMail.make_011_003_ReadMail(this._m_vSelectList));
            this.RefreshMultiSelect(false);
        }

        private void OnClickBtnExit(GameObject _go)
        {
            this.RefreshMultiSelect(false);
        }

        private void OnClickBtnSendMail(GameObject _go)
        {
            GUIWndEditMail.instance.OpenWindow(string.Empty, 0L, 0);
        }

        /// <summary>
        /// Setting Toggle.isOn raises onValueChanged only when the value actually changes; the
        /// OnClickTg* handler then reloads that category.
        /// </summary>
        private void RefrehsToggle(MailMainType _type, bool _show)
        {
            switch (_type)
            {
                case MailMainType.System:
                wnd.tgSystem.isOn = _show;
                return;
                case MailMainType.WarReport:
                wnd.tgWarReport.isOn = _show;
                return;
                case MailMainType.Letter:
                wnd.tgLetter.isOn = _show;
                return;
                case MailMainType.Collect:
                wnd.tgCollect.isOn = _show;
                return;
                default:
                return;
            }
        }

        /// <summary>
        /// openInit stays false while showWnd runs, so a show callback fired from inside it skips
        /// its own InitMailInfo; this method reloads the list itself, either directly or through
        /// the tab toggle's event.
        /// </summary>
        private void InitShow()
        {
            this.openInit = false;
            base.showWnd();
            MailMainType _tLastType = this._m_vMailType;
            bool _bMailFind = true;
            // When opening with showMoveToTop, enum values are walked in declared order and the
            // first category with a MailRedCount above zero becomes current. If none has unread
            // mail, the current category is kept. MailRedCount needs a key for every enum value.
            if (this.showMoveToTop)
            {
                Dictionary<int, int> _tRedCount = Singleton<MailMgr>.instance.MailRedCount;
                Array _tVideArray = Enum.GetValues(typeof(MailMainType));
                foreach (MailMainType i in _tVideArray)
                {
                    if (!_bMailFind)
                    {
                        if (Singleton<MailMgr>.instance.mailCount[(int) i] > 0)
                        {
                            this._m_vMailType = i;
                            _bMailFind = true;
                        }
                    }
                    else if (_tRedCount[(int) i] > 0)
                    {
                        this._m_vMailType = i;
                        break;
                    }
                }
            }
            // A changed category is loaded by the tab's onValueChanged handler once isOn is set.
            // An unchanged tab is already on, so setting isOn would raise no event, and the reload
            // has to happen here.
            if (_tLastType != this._m_vMailType)
            {
                this.RefrehsToggle(this._m_vMailType, true);
            }
            else
            {
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, false);
                this.RefreshMultiSelect(false);
            }
            this.openInit = true;
        }

        public void OpenWindow(bool _moveToTop = true)
        {
            this.showMoveToTop = _moveToTop;
            this.InitShow();
        }

        /// <summary>
        /// Opens on an explicit category. As in InitShow, the toggle event or the else branch
        /// performs the single reload.
        /// </summary>
        public void OpenWindow(MailMainType _type)
        {
            this.openInit = false;
            base.showWnd();
            if (_type != this._m_vMailType)
            {
                this._m_vMailType = _type;
                this.RefrehsToggle(this._m_vMailType, true);
            }
            else
            {
                Singleton<MailMgr>.instance.InitMailInfo(this._m_vMailType);
                this.RefreshMail(true, false);
                this.RefreshMultiSelect(false);
            }
            this.openInit = true;
        }

        public void HideAllSelect()
        {
            this.RefreshMultiSelect(false);
        }

        /// <summary>
        /// Called per row as its checkbox changes; an id is never added twice. The action buttons
        /// need at least one selection. The select-all mark shows only when the selection covers
        /// every mail, grouped ones included.
        /// </summary>
        public void RefreshSelect(long _mailId, bool _isSelect)
        {
            if (_isSelect)
            {
                if (!this._m_vSelectList.Contains(_mailId))
                {
                    this._m_vSelectList.Add(_mailId);
                }
            }
            else if (this._m_vSelectList.Contains(_mailId))
            {
                this._m_vSelectList.Remove(_mailId);
            }
            ALUGUICommon.setButtonEnable(wnd.btnDel, this._m_vSelectList.Count > 0);
            ALUGUICommon.setButtonEnable(wnd.btnMarkRead, this._m_vSelectList.Count > 0);
            ALUGUICommon.setButtonEnable(wnd.btnRec, this._m_vSelectList.Count > 0);
            ALUGUICommon.setGameObjEnable(wnd.goMultiSelect, (this._m_vSelectList.Count > 0) && (this._m_vSelectList.Count == this._m_vTotalCount));
        }

        /// <summary>
        /// Steps one row back or forward from the mail's grid index. Nothing happens when the mail
        /// is not indexed or the step would leave the range 0 to MailIndexDic.Count - 1.
        /// </summary>
        public void ReadMail(bool _pre, MailInfo _info)
        {
            if (Singleton<MailMgr>.instance.mailInfoDic == null)
            {
                return;
            }
            int i = 0;
            if (_pre)
            {
                i = -1;
            }
            else
            {
                i = 1;
            }
            if (Singleton<MailMgr>.instance.MailIndexDic.ContainsKey(_info.sId))
            {
                int _tGridIndex = Singleton<MailMgr>.instance.MailIndexDic[_info.sId] + i;
                if ((_tGridIndex < 0) || (_tGridIndex >= Singleton<MailMgr>.instance.MailIndexDic.Count))
                {
                    return;
                }
                if (base.IsShow)
                {
                    this.HideAllSelect();
                }
                MailInfo _tInfo = Singleton<MailMgr>.instance.MailInfoList[_tGridIndex];
                // Spy and revenge reports are checked before the main type, so they open the spied
                // record window even though they may be war reports.
                if (_tInfo.mailMultiType == MailMultiType.SpiedOnReport)
                {
                    GUIWndSpiedOnRecord.instance.OpenWnd(_tInfo);
                }
                else if (_tInfo.mailMultiType == MailMultiType.RevengeReport)
                {
                    GUIWndSpiedOnRecord.instance.OpenWnd(_tInfo);
                }
                else if (_tInfo.mailMainType == MailMainType.WarReport)
                {
                    GUIWndMailBattleRecord.instance.GetRecordInfoOpenWnd(_tInfo);
                }
                else
                {
                    GUIWndSystemMail.instance.OpenWnd(_tInfo);
                }
            }
        }

        /// <summary>
        /// Gives -1 when there is no mail table or the mail has no row.
        /// </summary>
        public int GetMailIndex(MailInfo _info)
        {
            if (Singleton<MailMgr>.instance.mailInfoDic == null)
            {
                return -1;
            }
            if (Singleton<MailMgr>.instance.MailIndexDic.ContainsKey(_info.sId))
            {
                return Singleton<MailMgr>.instance.MailIndexDic[_info.sId];
            }
            return -1;
        }

        public int GetMailCount()
        {
            return this._m_vMailCount;
        }

        /// <summary>
        /// Returns false only when the index table is missing or the step leaves the range. A mail
        /// not in the index yields true.
        /// </summary>
        public bool GetMailIndexExist(bool _pre, MailInfo _info)
        {
            if (Singleton<MailMgr>.instance.MailIndexDic == null)
            {
                return false;
            }
            int i = 0;
            if (_pre)
            {
                i = -1;
            }
            else
            {
                i = 1;
            }
            if (Singleton<MailMgr>.instance.MailIndexDic.ContainsKey(_info.sId))
            {
                int _tGridIndex = Singleton<MailMgr>.instance.MailIndexDic[_info.sId] + i;
                if ((_tGridIndex < 0) || (_tGridIndex >= Singleton<MailMgr>.instance.MailIndexDic.Count))
                {
                    return false;
                }
            }
            return true;
        }

        public GUIWndMailListContainer MailContainer
        {
            get
            {
                return this._m_wGUIWndMailListContainer;
            }
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoMailList.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoMailList.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }
    }
}
