/*
 * Shows one reward tier of an activity points panel: the points target, the player's current
 * points, a done mark once current reaches target, and the tier's reward items. One of two SetData
 * overloads fills the row from either an activity reward record or a task record. Both read the
 * target and reward set for the given stage, send a leading item with id 1 to its own diamond
 * label, lay the other items out in pooled cells, and total their diamond prices. While shown, the
 * row listens for two activity messages and recomputes the done mark from the manager's points,
 * while SetIntegral sets points directly.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndSubActivityIntegralItem : _ATALBasicUISubWnd<GUIMonoSubActivityIntegralItem>
    {
        /// <summary>
        /// Pool of item cells reused across SetData calls; cell k shows the k-th reward that is not
        /// in the diamond label, and cells past the current count are hidden rather than destroyed.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lItemWndList = new List<GUIWndBackpackItem>();
        /// <summary>
        /// Set only by the ActivityRewardDoc overload; the refresh handlers read it to tell whether
        /// a message concerns this row.
        /// </summary>
        private RefData.ActivityRewardDoc refData;
        private int stage;
        private int curIntegral;
        /// <summary>
        /// Points needed for the current stage; stays 0 until a SetData call, so before that any
        /// non-negative points count as done.
        /// </summary>
        private int tarIntegral;

        public GUIWndSubActivityIntegralItem(GUIMonoSubActivityIntegralItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
            // Matches the registrations in _onShowWnd, so a hidden row no longer reacts to
            // activity refreshes.
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_INFERNAL, new MsgCallBack(this.OnRefreshInfernal));
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_SINGLE, new MsgCallBack(this.OnRefreshSingle));
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_INFERNAL, new MsgCallBack(this.OnRefreshInfernal));
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_SINGLE, new MsgCallBack(this.OnRefreshSingle));
        }

        protected override void _onWndInitDone()
        {
        }

        private GUIWndBackpackItem addItemWnd()
        {
            // The prefab's scale is read before reparenting and reapplied after, so the cell keeps
            // that scale under goReward.
            GUIMonoBackpackItem item = UnityEngine.Object.Instantiate<GUIMonoBackpackItem>(base.wnd.monoItemReward);
            Vector3 localScale = item.transform.localScale;
            GUIWndBackpackItem item2 = new GUIWndBackpackItem(item);
            item2.wnd.transform.SetParent(base.wnd.goReward.transform);
            item2.wnd.transform.localPosition = Vector3.zero;
            item2.wnd.transform.localScale = localScale;
            item2.showWnd();
            item2._m_dClickItemDelegate = new Action<GUIWndBackpackItem>(this.OnClickItem);
            return item2;
        }

        /// <summary>
        /// Item id 1 is moved to the diamond label only when it is the first reward entry; at any
        /// other position it gets an ordinary cell.
        /// </summary>
        private bool FirstRewardIsDiamond(int _itemId) => 
            (_itemId == 1);

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        private void OnRefreshInfernal(object _obj)
        {
            // Only the done mark is refreshed here, and only on a row of that activity's rewards;
            // the current-points label keeps the value last passed in.
            if (this.refData.ByteBuffer == null || this.refData.Id != Singleton<ActivityMgr>.instance.infernalRewardId)
            {
                return;
            }
            this.curIntegral = Singleton<ActivityMgr>.instance.infernalIntegral;
            this.SetComplete();
        }

        private void OnRefreshSingle(object _obj)
        {
            // Same filter as the other handler, but against the single activity's reward id; a
            // record with no ByteBuffer or another reward id leaves the row untouched.
            if (this.refData.ByteBuffer == null || this.refData.Id != Singleton<ActivityMgr>.instance.singleRewardId)
            {
                return;
            }
            this.curIntegral = Singleton<ActivityMgr>.instance.singleIntegral;
            this.SetComplete();
        }

        public void SetData(RefData.ActivityRewardDoc _refData, int _stage, int _curIntegral)
        {
            this.refData = _refData;
            this.stage = _stage;
            this.curIntegral = _curIntegral;
            // The target is the Point of this stage's reward entry; Value unwraps a nullable
            // entry.
            this.tarIntegral = _refData.RewardList(_stage).Value.Point;
            GUIWndBackpackItem item = null;
            int diamondWorth = 0;
            int pricelessCount = 0;
            this.SetComplete(this.curIntegral >= this.tarIntegral);
            // The current-points label text comes from GetBasicHaveCount on current and target
            // points.
            ALUGUICommon.setLabelTxt(base.wnd.txtCurIntegral, Singleton<ItemMgr>.instance.GetBasicHaveCount(this.curIntegral, this.tarIntegral, 0, 0, 0));
            ALUGUICommon.setLabelTxt(base.wnd.txtTargetIntegral, this.tarIntegral);
            // The reward set is looked up by the Id of the same stage entry that gave the target.
            RefData.NormalReward reward = RefData.NormalRewardTable.NormalRewardsByKey(_refData.RewardList(_stage).Value.Id);
            ALUGUICommon.setGameObjEnable(base.wnd.goDiamond, this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId));
            for (int i = 0; i < reward.RewardLength; i++)
            {
                if (i == 0 && this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId))
                {
                    ALUGUICommon.setLabelTxt(base.wnd.txtDiamond, reward.Reward(0).Value.ItemNum);
                }
                else
                {
                    // Shifts cell indices down by one when entry 0 went to the diamond label:
                    // rewards [item 1, A, B] put A in cell 0 and B in cell 1, while [A, B] put A
                    // in cell 0 and B in cell 1 directly.
                    int itemSlot = !this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId) ? i : (i - 1);
                    // Slots rise by one per entry, so the pool grows by at most one cell per step
                    // and the index read next is always in range.
                    if (itemSlot >= this._m_lItemWndList.Count)
                    {
                        item = this.addItemWnd();
                        if (item == null)
                        {
                            // Skipping here also skips the price totals below for this entry.
                            continue;
                        }
                        this._m_lItemWndList.Add(item);
                    }
                    item = this._m_lItemWndList[itemSlot];
                    ItemInfo cur = new ItemInfo(reward.Reward(i).Value.ItemId, reward.Reward(i).Value.ItemNum);
                    item.SetItemData(cur, false, true, 0, false, false, false);
                    item.showWnd();
                }
                // Every entry is priced, the diamond entry included: price 0 adds its count to the
                // priceless total, a positive price adds price times count to the worth, and a
                // negative price adds to neither. Example: 3 items priced 20 and 2 unpriced items
                // give worth 60 and priceless 2.
                if (RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice == 0)
                {
                    pricelessCount += reward.Reward(i).Value.ItemNum;
                    continue;
                }
                if (RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice > 0)
                {
                    diamondWorth += RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice * reward.Reward(i).Value.ItemNum;
                }
            }
            // Number of cells this reward set fills; with 4 rewards and a leading item 1 it is 3,
            // so cells 3 and up are hidden.
            int usedSlots = !this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId) ? reward.RewardLength : (reward.RewardLength - 1);
            for (int j = usedSlots; j < this._m_lItemWndList.Count; j++)
            {
                this._m_lItemWndList[j].hideWnd(false);
            }
            ALUGUICommon.setLabelTxt(base.wnd.txtWorth, diamondWorth);
            ALUGUICommon.setLabelTxt(base.wnd.txtPriceless, pricelessCount);
            ALUGUICommon.setLabelTxt(base.wnd.txtTaskTips, SLGLanguageSqlite.instance.GetLanguage("$Activity03_Tips04", new object[0]));
        }

        /// <summary>
        /// Same layout as the other overload, but the target comes from RequireNum and the reward
        /// set from RewardId for the stage; refData is not changed, so the refresh handlers keep
        /// testing whatever record they last held.
        /// </summary>
        public void SetData(RefData.ActivityPubTaskDoc _refData, int _stage, int _curIntegral)
        {
            this.stage = _stage;
            this.curIntegral = _curIntegral;
            this.tarIntegral = _refData.RequireNum(_stage);
            GUIWndBackpackItem item = null;
            int diamondWorth = 0;
            int pricelessCount = 0;
            this.SetComplete(this.curIntegral >= this.tarIntegral);
            ALUGUICommon.setLabelTxt(base.wnd.txtCurIntegral, Singleton<ItemMgr>.instance.GetBasicHaveCount(this.curIntegral, this.tarIntegral, 0, 0, 0));
            ALUGUICommon.setLabelTxt(base.wnd.txtTargetIntegral, this.tarIntegral);
            RefData.NormalReward reward = RefData.NormalRewardTable.NormalRewardsByKey(_refData.RewardId(this.stage));
            ALUGUICommon.setGameObjEnable(base.wnd.goDiamond, this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId));
            for (int i = 0; i < reward.RewardLength; i++)
            {
                if (i == 0 && this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId))
                {
                    ALUGUICommon.setLabelTxt(base.wnd.txtDiamond, reward.Reward(0).Value.ItemNum);
                }
                else
                {
                    int itemSlot = !this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId) ? i : (i - 1);
                    if (itemSlot >= this._m_lItemWndList.Count)
                    {
                        item = this.addItemWnd();
                        if (item == null)
                        {
                            continue;
                        }
                        this._m_lItemWndList.Add(item);
                    }
                    item = this._m_lItemWndList[itemSlot];
                    ItemInfo cur = new ItemInfo(reward.Reward(i).Value.ItemId, reward.Reward(i).Value.ItemNum);
                    item.SetItemData(cur, false, true, 0, false, false, false);
                    item.showWnd();
                }
                if (RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice == 0)
                {
                    pricelessCount += reward.Reward(i).Value.ItemNum;
                    continue;
                }
                if (RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice > 0)
                {
                    diamondWorth += RefData.ItemTable.ItemsByKey(reward.Reward(i).Value.ItemId).DiamondPrice * reward.Reward(i).Value.ItemNum;
                }
            }
            int usedSlots = !this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId) ? reward.RewardLength : (reward.RewardLength - 1);
            for (int j = usedSlots; j < this._m_lItemWndList.Count; j++)
            {
                this._m_lItemWndList[j].hideWnd(false);
            }
            ALUGUICommon.setLabelTxt(base.wnd.txtWorth, diamondWorth);
            ALUGUICommon.setLabelTxt(base.wnd.txtPriceless, pricelessCount);
            // The tip is the task's own description text, formatted with the star count required
            // at this stage.
            ALUGUICommon.setLabelTxt(base.wnd.txtTaskTips, SLGLanguageSqlite.instance.getLanguage(_refData.TaskDesc, new object[] { _refData.RequireStar(stage) }));
        }

        /// <summary>
        /// Updates points and done mark only; rewards and target stay as the last SetData left
        /// them.
        /// </summary>
        public void SetIntegral(int _curIntegral)
        {
            this.curIntegral = _curIntegral;
            this.SetComplete(this.curIntegral >= this.tarIntegral);
            ALUGUICommon.setLabelTxt(base.wnd.txtCurIntegral, Singleton<ItemMgr>.instance.GetBasicHaveCount(this.curIntegral, this.tarIntegral, 0, 0, 0));
        }

        /// <summary>
        /// Compares against the target set by the last SetData call, whichever overload ran.
        /// </summary>
        private void SetComplete()
        {
            this.SetComplete(this.curIntegral >= this.tarIntegral);
        }

        /// <summary>
        /// Shows or hides goComplete, the done mark.
        /// </summary>
        private void SetComplete(bool _isComplete)
        {
            ALUGUICommon.setGameObjEnable(base.wnd.goComplete, _isComplete);
        }
    }
}
