/*
 * Shows the list of non-daily activities in a normal-layer window. When shown, it reads
 * ActivityMgr's activity dictionary, drops daily activities, sorts the rest with
 * ActivityMgr.SortActivity and hands them to a GUIWndActivityContainer, which owns the
 * per-activity item windows. While the window is shown, add, delete and red-dot click messages
 * each rebuild the list. Hiding hides every item window and removes those three handlers.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndActivity : SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>
    {
        private GUIWndActivityContainer _m_wGUIWndActivityContainer;

        /// <summary>
        /// Reused buffer of the activities currently displayed; it is cleared and refilled on every
        /// rebuild rather than reallocated.
        /// </summary>
        List<ActivityGroup> activityList;
        public GUIWndActivity()
            : base(EALUIWndLayer.NORMAL)
        {
            activityList = new List<ActivityGroup>();
        }
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoActivity.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoActivity.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            // The container is only built when the prefab has a container mono, so SetActivityList
            // checks it for null before passing data on.
            if (null != wnd.monoActivityContainer)
            {
                _m_wGUIWndActivityContainer = new GUIWndActivityContainer(wnd.monoActivityContainer);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.monthlyCardGo, OnClickMonthlyCardBtn);
        }

        protected override void _onShowWnd()
        {
            // The list is filled before the handlers are registered. Each show registers and each
            // hide unregisters the same three messages, so the two stay paired.
            SetActivityList();
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_ADD, OnUpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DEL, OnUpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_CLICK_RED, OnUpdateActivity);
        }
        protected override void _onHideWnd()
        {
            // Item windows are hidden but kept in the container's pool for reuse on the next show.
            for (var i = 0; i < _m_wGUIWndActivityContainer.ItemWndList.Count; i++)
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

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickMonthlyCardBtn(GameObject _go)
        {
            GuiWndMonthlyCard.instance.showWnd(null);
        }

        private void SetActivityList()
        {
            // Example: with four activities of which one is daily, three are added, sorted and
            // passed on; the container then shows three item windows and hides any extra pooled
            // ones.
            activityList.Clear();
            foreach (var kv in Singleton<ActivityMgr>.instance.activityDic)
            {
                var activity = kv.Value;
                if (activity.refActivity.IsDailyActivity)
                {
                    continue;
                }
                activityList.Add(kv.Value);
            }
            activityList.Sort(ActivityMgr.SortActivity);
            if (null != _m_wGUIWndActivityContainer)
            {
                _m_wGUIWndActivityContainer.SetItemList(activityList);
            }
        }

        static Comparison<ActivityGroup> gox;

        /// <summary>
        /// Every registered message ignores its payload and rebuilds the whole list from
        /// ActivityMgr.
        /// </summary>
        private void OnUpdateActivity(object _obj)
        {
            SetActivityList();
        }
    }
}
