/*
 * Lists the score-reward tiers of the altar from the reward doc that ActivityMgr.altarRewardId
 * points to. Each show rebuilds the rows with SetRewardList, scrolls back to the top and listens
 * for ACTIVITY_DRAW_SCORE, which reruns SetRewardList until the window hides. Row windows are
 * pooled: they are created from the monoReward template on demand, reused on later refreshes,
 * hidden when surplus and discarded only together with the window.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Score rewards of the activity altar: one row per tier of ActivityMgr.altarRewardId, against
    /// the altar score. Rows refresh when the score or a tier's state changes.
    /// </summary>
    public class GUIWndActivityAltarReward : SLGBasicUIWnd<GUIWndActivityAltarReward, GUIMonoActivityAltarReward>
    {
        /// <summary>
        /// Index i holds the row of tier i. Rows are only hidden, never removed, until _onDiscard.
        /// </summary>
        private List<GUIWndActivityAltarRewardItem> _m_lItemWndList = new List<GUIWndActivityAltarRewardItem>();
        private ActivityGroup activityData;

        public GUIWndActivityAltarReward() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoActivityAltarReward.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityAltarReward.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            SetRewardList();
            if (wnd.scroll != null)
            {
                // In a ScrollRect a vertical normalized position of 1 is the top of the content.
                wnd.scroll.verticalNormalizedPosition = 1;
            }
            // Matched by the UnregisterMsg in _onHideWnd, so score refreshes reach the rows only
            // while the window is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, OnRefresh);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, OnRefresh);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].discard();
            }
            _m_lItemWndList.Clear();
        }

        public void OpenWnd(ActivityGroup _activityData)
        {
            activityData = _activityData;
            showWnd();
        }

        private void SetRewardList()
        {
            // count stays 0 when the reward id has no doc, so the loop after the if hides every
            // pooled row.
            int count = 0;
            int rewardId = Singleton<ActivityMgr>.instance.altarRewardId;
            if (ActivityRewardDocTable.ContainsKey(rewardId))
            {
                ActivityRewardDoc doc = ActivityRewardDocTable.ActivityRewardDocsByKey(rewardId);
                count = doc.RewardListLength;
                GUIWndActivityAltarRewardItem itemWnd = null;
                for (int i = 0; i < count; i++)
                {
                    // Rows are created only when the tier count outgrows the pool. For example, 3
                    // pooled rows and 5 tiers create two new rows, and a later doc with 2 tiers
                    // hides rows 2 to 4.
                    if (i >= _m_lItemWndList.Count)
                    {
                        itemWnd = addItemWnd();
                        if (itemWnd == null)
                            continue;
                        _m_lItemWndList.Add(itemWnd);
                    }
                    itemWnd = _m_lItemWndList[i];
                    // Every row gets the same current altarScore and works out its own progress
                    // and state from it.
                    itemWnd.SetData(doc, i, Singleton<ActivityMgr>.instance.altarScore);
                    itemWnd.showWnd();
                }
            }
            for (int i = count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        private GUIWndActivityAltarRewardItem addItemWnd()
        {
            GUIMonoActivityAltarRewardItem itemMono = GameObject.Instantiate(wnd.monoReward);
            GUIWndActivityAltarRewardItem itemWnd = new GUIWndActivityAltarRewardItem(itemMono);
            // Each row is placed under goParent with a zero local position and unit scale,
            // whatever the template's own values were.
            itemWnd.wnd.transform.SetParent(wnd.goParent.transform);
            itemWnd.wnd.transform.localPosition = Vector3.zero;
            itemWnd.wnd.transform.localScale = Vector3.one;
            itemWnd.showWnd();
            return itemWnd;
        }

        private void OnRefresh(object _obj)
        {
            SetRewardList();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
