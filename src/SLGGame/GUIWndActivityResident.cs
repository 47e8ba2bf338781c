/*
 * Shows the resident activity list. On show, it collects the ActivityMgr entries flagged as daily,
 * sorts them and hands them to a container sub-window. While the window is visible, the
 * ACTIVITY_ADD, ACTIVITY_DEL and ACTIVITY_CLICK_RED messages each rebuild the list. Hiding the
 * window hides every item window and drops those subscriptions.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndActivityResident : SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>
    {
        public GUIWndActivityResident()
            : base(EALUIWndLayer.NORMAL)
        {
            // One list instance is created here and refilled by SetActivityList, so the container
            // receives the same object each time.
            activityList = new List<ActivityGroup>();
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivityResident.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivityResident.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoActivityContainer)
            {
                _m_wGUIWndActivityContainer = new GUIWndActivityContainer(wnd.monoActivityContainer);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.monthlyCardGo, OnClickMonthlyCardBtn);
        }

        protected override void _onShowWnd()
        {
            SetActivityList();
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_ADD, OnUpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DEL, OnUpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_CLICK_RED, OnUpdateActivity);
        }

        protected override void _onHideWnd()
        {
            // Every item window is hidden before unsubscribing, so no item stays shown after the
            // panel closes.
            for (int i = 0; i < _m_wGUIWndActivityContainer.ItemWndList.Count; i++)
            {
                _m_wGUIWndActivityContainer.ItemWndList[i].hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_ADD, OnUpdateActivity);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DEL, OnUpdateActivity);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_CLICK_RED, OnUpdateActivity);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            if (_m_wGUIWndActivityContainer != null)
            {
                _m_wGUIWndActivityContainer.discard();
            }
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void OnClickMonthlyCardBtn(GameObject _go)
        {
            // Opens the monthly card window with a null argument.
            GuiWndMonthlyCard.instance.showWnd(null);
        }

        GUIWndActivityContainer _m_wGUIWndActivityContainer;
        List<ActivityGroup> activityList;

        void SetActivityList()
        {
            // The list is cleared before filling, so activities removed from ActivityMgr drop out.
            // Only entries whose refActivity is marked daily are kept.
            activityList.Clear();
            foreach (var i in Singleton<ActivityMgr>.instance.activityDic)
            {
                if (i.Value.refActivity.IsDailyActivity)
                    activityList.Add(i.Value);
            }

            // Sorted with ActivityMgr's own comparison, so the order follows its rules rather than
            // dictionary order.
            activityList.Sort(ActivityMgr.SortActivity);

            if (_m_wGUIWndActivityContainer != null)
                _m_wGUIWndActivityContainer.SetItemList(activityList);
        }

        /**
         * 活动状态改变（顺序改变）
         */
        void OnUpdateActivity(object _obj)
        {
            // All three subscribed messages rebuild the whole list instead of updating a single
            // entry.
            SetActivityList();
        }
    }
}
