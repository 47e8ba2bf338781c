/*
 * Fills one reward-tier row from an ActivityRewardDoc entry and the current score, and lets the
 * player claim that tier. SetData stores the tier index, sets the target and progress labels and
 * the slider, fills pooled backpack item views from the tier's NormalReward, then calls SetState.
 * SetState can also be called on its own to redraw only the claim state from ActivityMgr. The
 * stored index is what the receive request carries.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One score tier of the activity altar: the draws counted against the tier's target, its
    /// rewards, and its state from ActivityMgr.activityAltarStateList: not reached, claimable
    /// (the receive button sends 028_022 with the tier index) or received.
    /// </summary>
    public class GUIWndActivityAltarRewardItem : _ATALBasicUISubWnd<GUIMonoActivityAltarRewardItem>
    {
        private List<GUIWndBackpackItem> _m_lItemWndList = new List<GUIWndBackpackItem>();
        /// <summary>
        /// Position of the tier in the doc's RewardList. SetState reads it and OnClickReceive sends
        /// it.
        /// </summary>
        private int index;

        public GUIWndActivityAltarRewardItem(GUIMonoActivityAltarRewardItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnReceive, OnClickReceive);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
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

        public void SetData(RefData.ActivityRewardDoc _refData, int _index, int _curScore)
        {
            index = _index;
            int target = _refData.RewardList(_index).Value.Point;
            ALUGUICommon.setLabelTxt(wnd.txtTimes, target);
            // The current label is capped at the target, so a score of 80 against a target of 50
            // shows 50 of 50.
            ALUGUICommon.setLabelTxt(wnd.txtCurTime, Math.Min(_curScore, target));
            ALUGUICommon.setLabelTxt(wnd.txtTarTime, target);
            if (wnd.slider != null)
            {
                // A score of 30 against a target of 50 fills the bar to 0.6. A target of 0 or less
                // shows a full bar instead of dividing by it.
                wnd.slider.value = target > 0 ? Mathf.Clamp01((float)_curScore / target) : 1;
            }

            RefData.NormalReward reward = RefData.NormalRewardTable.NormalRewardsByKey(_refData.RewardList(_index).Value.Id);
            GUIWndBackpackItem item = null;
            // Item views are pooled like the rows: extra views are created on demand, and views
            // past RewardLength are hidden, not destroyed.
            for (int i = 0; i < reward.RewardLength; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                        continue;
                    _m_lItemWndList.Add(item);
                }
                item = _m_lItemWndList[i];
                item.SetItemData(new ItemInfo(reward.Reward(i).Value.ItemId, reward.Reward(i).Value.ItemNum), false, true);
                item.showWnd();
            }
            for (int i = reward.RewardLength; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
            SetState();
        }

        public void SetState()
        {
            List<int> states = Singleton<ActivityMgr>.instance.activityAltarStateList;
            // A tier beyond the end of the server's list counts as NotPass. A state matching none
            // of the three values hides all three markers.
            int state = index < states.Count ? states[index] : (int)ResultDoorState.NotPass;
            ALUGUICommon.setGameObjEnable(wnd.goUndone, state == (int)ResultDoorState.NotPass);
            ALUGUICommon.setGameObjEnable(wnd.btnReceive, state == (int)ResultDoorState.Pass);
            ALUGUICommon.setGameObjEnable(wnd.goComplete, state == (int)ResultDoorState.Received);
        }

        private GUIWndBackpackItem addItemWnd()
        {
            GUIMonoBackpackItem sub = GameObject.Instantiate(wnd.monoItemReward);
            // Read before SetParent, which by default keeps the world scale and so changes the
            // local scale. Restoring it afterwards keeps the template's own local scale.
            Vector3 localscale = sub.transform.localScale;
            GUIWndBackpackItem subWnd = new GUIWndBackpackItem(sub);
            subWnd.wnd.transform.SetParent(wnd.goReward.transform);
            subWnd.wnd.transform.localPosition = Vector3.zero;
            subWnd.wnd.transform.localScale = localscale;
            subWnd.showWnd();
            return subWnd;
        }

        private void OnClickReceive(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_028_022_ActivityAltarFetch.make_028_022_ActivityAltarFetch(index));
        }
    }
}
