/*
 * Shows a festival exchange: its background and explanation from ActivityFestivalExchangeDoc, a
 * countdown from the ActivityGroup times, and a container of exchange rows with their exchanged
 * counts. OpenWnd stores the activity, shows the window and only then requests the panel info, so
 * the first SetData draws from whatever ActivityMgr already holds. While the window is shown, the
 * per-second timer drives RefreshTime and ACTIVITY_EXCHANGE drives RefreshItem; both handlers are
 * dropped in _onHideWnd. The background sprite wrapper frees its texture on reset and itself on
 * discard, and the container is discarded with it.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Festival exchange window: background, explanation, countdown and the exchange rows of the
    /// exchange named by ActivityMgr.exchangeRefId, with the times each row was exchanged.
    /// </summary>
    public class GUIWndActivityExchange : SLGBasicUIWnd<GUIWndActivityExchange, GUIMonoActivityExchange>
    {
        /// <summary>
        /// Created only when the mono has imgBg, and every use checks for null.
        /// </summary>
        private WCGGuiWndSprite _m_wIconBg;
        private GUIWndActivityExchangeContainer _m_wGUIWndActivityExchangeContainer;

        /// <summary>
        /// Last doc loaded by SetData; it stays unchanged while exchangeRefId is 0.
        /// </summary>
        private ActivityFestivalExchangeDoc refdata;
        private ActivityGroup activityData;
        /// <summary>
        /// Rebuilt from the doc on each SetData and handed to the container. Its count also decides
        /// whether RefreshItem refreshes anything.
        /// </summary>
        private List<ActivityExchangeListDoc> exchangeList = new List<ActivityExchangeListDoc>();

        public GUIWndActivityExchange() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoActivityExchange.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityExchange.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgBg)
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.imgBg);
            }
            if (null != wnd.monoActivityExchangeContainer)
            {
                _m_wGUIWndActivityExchangeContainer = new GUIWndActivityExchangeContainer(wnd.monoActivityExchangeContainer);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetData();
            // Called once directly so the label is filled before the first timer tick.
            RefreshTime(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_EXCHANGE, RefreshItem);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_EXCHANGE, RefreshItem);
        }

        protected override void _onReset()
        {
            if (_m_wIconBg != null)
            {
                // Only the texture is released here; the wrapper is kept for the next showing.
                _m_wIconBg.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discard();
            }
            _m_wIconBg = null;
            if (_m_wGUIWndActivityExchangeContainer != null)
            {
                _m_wGUIWndActivityExchangeContainer.discard();
            }
            _m_wGUIWndActivityExchangeContainer = null;
        }

        /// <summary>
        /// activityData must be set before showWnd, because RefreshTime reads its times. The panel
        /// info (exchange row and times) is asked for again on every opening.
        /// </summary>
        public void OpenWnd(ActivityGroup _activityData)
        {
            activityData = _activityData;
            showWnd();
            WCGGSClientListener.instance.sendMesByLog(GCWriter_028_014_ActicityPanelInfo.make_028_014_ActicityPanelInfo(_activityData.refActivityId));
        }

        private void SetData()
        {
            // 0 until the exchange panel info has arrived.
            if (Singleton<ActivityMgr>.instance.exchangeRefId == 0)
            {
                return;
            }
            refdata = ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocsByKey(Singleton<ActivityMgr>.instance.exchangeRefId);
            if (_m_wIconBg != null && refdata.BackgroundLength > 0)
            {
                // Only the first Background entry is used. With no entries, the previous texture
                // stays.
                _m_wIconBg.setTexture(refdata.Background(0).Value.MainId, refdata.Background(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage(refdata.Explain));

            // Row order follows ExchangeList; each position is the index sent on exchange and used
            // in exchangedTimesList.
            exchangeList.Clear();
            for (int i = 0; i < refdata.ExchangeListLength; i++)
            {
                exchangeList.Add(ActivityExchangeListDocTable.ActivityExchangeListDocsByKey(refdata.ExchangeList(i)));
            }
            List<int> timesList = Singleton<ActivityMgr>.instance.exchangedTimesList;
            // Pads the list held by ActivityMgr itself with zeros, so every row has a count even
            // before the server reports one. For example, 4 rows and 2 counts [a, b] become [a, b,
            // 0, 0].
            while (timesList.Count < exchangeList.Count)
            {
                timesList.Add(0);
            }
            if (_m_wGUIWndActivityExchangeContainer != null)
            {
                _m_wGUIWndActivityExchangeContainer.SetItemList(exchangeList, timesList);
            }
        }

        /// <summary>
        /// Strictly between noticeTime and beginTime the opening countdown shows; otherwise the
        /// time left to endTime, or the end text.
        /// </summary>
        private void RefreshTime(object _obj)
        {
            if (activityData == null)
            {
                return;
            }
            DateTime serverTime = TimeUtil.GetCurrentTimeByClient();
            int seconds;
            // Both bounds are strict, so at exactly noticeTime or beginTime the else branch counts
            // toward endTime instead.
            if (serverTime > activityData.noticeTime && serverTime < activityData.beginTime)
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.beginTime, serverTime);
                ALUGUICommon.setLabelTxt(wnd.txtTime, SLGLanguageSqlite.instance.getLanguage("ActivityOpeningCD", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
            else
            {
                seconds = (int)TimeUtil.GetDeltaTimeInSeconds(activityData.endTime, serverTime);
                // Once the delta to endTime is 0 or less, the end text replaces the countdown.
                if (seconds <= 0)
                    ALUGUICommon.setLabelTxt(wnd.txtTime, SLGLanguageSqlite.instance.GetLanguage("ActivityEndTips"));
                else
                    ALUGUICommon.setLabelTxt(wnd.txtTime, SLGLanguageSqlite.instance.getLanguage("ActivityRemainingTime", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
        }

        /// <summary>
        /// The panel info rebuilds the rows; a single exchange only recomputes counts and buttons.
        /// </summary>
        private void RefreshItem(object _obj)
        {
            // A null payload rebuilds everything through SetData. Any other payload only refreshes
            // counts and buttons, and only when rows already exist.
            if (_obj == null)
            {
                SetData();
            }
            else if (_m_wGUIWndActivityExchangeContainer != null && exchangeList.Count > 0)
            {
                _m_wGUIWndActivityExchangeContainer.SetInfoChange();
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
