/*
 * Shows one mail's spied-on sub-reports as a scrolling list of reusable rows, with previous/next
 * navigation and a page label that come from the mail list window. OpenWnd stores the mail and
 * hides the battle record window if it is open. It then either refreshes in place or calls
 * showWnd, whose _onShowWnd renders the stored mail and scrolls to the top. RefreshRecord reuses
 * one row per sub-mail up to a cap, creating rows only when needed and hiding any left over. Close
 * reopens the mail list before hiding this window. The row list is created at init, cleared on
 * reset and dropped on discard.
 */
using GarvaFen;
using Entitas;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndSpiedOnRecord : SLGBasicUIWnd<GUIWndSpiedOnRecord, GUIMonoSpiedOnRecord>
    {
        /// <summary>
        /// Row wrappers are kept across refreshes and grow only when a mail has more sub-reports
        /// than earlier ones. RefreshRecord needs this list to be non-null, so init must have run
        /// first.
        /// </summary>
        private List<GUIWndSubSpiedOnRecord> _m_wSubRecords;

        /// <summary>
        /// OpenWnd sets this before showWnd, so _onShowWnd has a mail to render. Prev/next hand it
        /// to the mail list to find the neighbouring mail.
        /// </summary>
        private MailInfo _m_vMailInfo;

        public GUIWndSpiedOnRecord()
            : base(GarvaFen.EALUIWndLayer.NORMAL)
        {

        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoSpiedOnRecord.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSpiedOnRecord.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            this._m_wSubRecords = new List<GUIWndSubSpiedOnRecord>();
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickBtnClose);
            ALUGUICommon.combineBtnClick(wnd.btnPre, OnClickBtnPre);
            ALUGUICommon.combineBtnClick(wnd.btnNext, OnClickBtnNext);
        }

        protected override void _onShowWnd()
        {
            RefreshRecord(_m_vMailInfo);

            // Sets the scroll to the top, so each show starts at the first record.
            if (null != wnd.scrollRect)
                wnd.scrollRect.verticalNormalizedPosition = 1.0f;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Clearing only forgets the wrappers, so the next refresh instantiates new rows from
            // the prefab.
            if (null != _m_wSubRecords)
                _m_wSubRecords.Clear();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wSubRecords)
                _m_wSubRecords.Clear();
            _m_wSubRecords = null;
        }

        private void OnClickBtnClose(GameObject _go)
        {

            // IsBattleBack decides which OpenWindow overload reopens the list: the war report tab
            // or the plain list.
            if (Singleton<MailMgr>.instance.IsBattleBack)
                SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(MailMainType.WarReport);
            else
                SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.OpenWindow(false);
            hideWnd();
        }

        private void OnClickBtnPre(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(true, _m_vMailInfo);
        }

        private void OnClickBtnNext(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.ReadMail(false, _m_vMailInfo);
        }

        public void OpenWnd(MailInfo _info)
        {
            _m_vMailInfo = _info;

            if (SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.isShow)
            {
                SLGBasicUIWnd<GUIWndMailBattleRecord, GUIMonoMailBattleRecord>.instance.hideWnd();
            }
            // A visible window is re-rendered directly; otherwise showWnd reaches RefreshRecord
            // through _onShowWnd.
            if (isShow)
            {
                RefreshRecord(_m_vMailInfo);
            }
            else
            {
                showWnd();
            }
        }

        public void RefreshRecord(MailInfo _info)
        {
            _m_vMailInfo = _info;

            //标题
            wnd.txtSubTitle.setLabelTxt(_m_vMailInfo.title);

            // Example: with 3 sub-mails and 5 existing rows, rows 0 to 2 are refreshed and shown
            // and rows 3 and 4 are hidden. With 3 sub-mails and 1 row, two new rows are
            // instantiated.
            int _num = Mathf.Min(DmConstant.MaxSpiedOnMailNum, _m_vMailInfo.subMailList.Count);

            int _i = 0;
            for (; _i < _num; _i++)
            {
                if (_m_wSubRecords.Count <= _i)
                {
                    // A new row goes under goRecord at local zero with scale 1, leaving placement
                    // to that parent.
                    GUIMonoSubSpiedOnRecord _new = GameObject.Instantiate<GUIMonoSubSpiedOnRecord>(wnd.prefabItem);
                    _new.transform.parent = wnd.goRecord.transform;
                    _new.transform.localPosition = Vector3.zero;
                    _new.transform.setUIObjScale(1.0f);
                    _m_wSubRecords.Add(new GUIWndSubSpiedOnRecord(_new));
                }
                _m_wSubRecords[_i].RefreshRecord(_info.subMailList[_i]);
                _m_wSubRecords[_i].showWnd();
            }
            for (_i = _num; _i < _m_wSubRecords.Count; _i++)
            {
               _m_wSubRecords[_i].hideWnd();
            }

            // Each button is visible only when the mail list reports a mail on that side of the
            // current one.
            wnd.btnPre.setGameObjEnable(SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.GetMailIndexExist(true, _m_vMailInfo));
            wnd.btnNext.setGameObjEnable(SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.GetMailIndexExist(false, _m_vMailInfo));

            // The index is zero-based, so index 0 of 10 mails shows "1/10".
            wnd.txtPage.setLabelTxt(StringUtil.StringBuild((SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.GetMailIndex(_info) + 1).ToString(), "/", SLGBasicUIWnd<GUIWndMailList, GUIMonoMailList>.instance.GetMailCount().ToString()));
        }

        public void AddReport(MailInfo _info)
        {
            if (!isShow)
            {
                return;
            }
            // Only a matching main and multi type triggers a refresh, and it re-renders the stored
            // mail rather than _info.
            if (_info.mailMainType == _m_vMailInfo.mailMainType && _info.mailMultiType == _m_vMailInfo.mailMultiType)
            {
                RefreshRecord(_m_vMailInfo);
            }
        }
    }
}
