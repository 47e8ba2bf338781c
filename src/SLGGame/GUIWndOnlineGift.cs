/*
 * Shows a popup that lists the items of one NormalReward record, with a claim button that unlocks
 * once RechargeGiftMgr's online countdown reaches zero. OpenWnd stores the reward and shows the
 * window. The show hook fills the reward slots and then registers OnUpdate for the once-per-second
 * timer message, and the hide hook unregisters it, so the countdown only refreshes while the
 * window is visible. Slot widgets are cloned from a template when needed and kept in
 * rewardItemList for later openings until discard. Pressing the claim button runs the
 * caller-supplied reachItemDelegate and then closes the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndOnlineGift : SLGBasicUIWnd<GUIWndOnlineGift, GUIMonoOnlineGift>
    {
        /// <summary>
        /// Pool of reward slot widgets. It grows to the largest reward count shown so far and is
        /// only emptied in _onDiscard.
        /// </summary>
        private List<GUIWndBackpackItem> rewardItemList;
        /// <summary>
        /// Set by OpenWnd just before showWnd. SetOnlineRewardData reads it with no null check, so
        /// OpenWnd must be the way the window is opened.
        /// </summary>
        private RefData.NormalReward normalReward;

        /// <summary>
        /// Invoked by the claim button before the window hides. If it is left null, the button only
        /// closes the window.
        /// </summary>
        public Action reachItemDelegate;

        public GUIWndOnlineGift()
            : base(EALUIWndLayer.ADDITION)
        {
            rewardItemList = new List<GUIWndBackpackItem>();
        }

        #region 覆写Load相关

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoOnlineGift.assetPath;
            }
        }
        protected override string _monoObjName
        {
            get
            {
                return GUIMonoOnlineGift.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        #endregion
        #region 覆写layer相关的函数

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnReach, OnClickReach);
        }

        protected override void _onShowWnd()
        {
            SetOnlineRewardData();

            // Registered after the slots and buttons are already set, so the first tick only
            // refreshes the countdown. Unregistering on hide keeps OnUpdate from running for a
            // hidden window.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnUpdate);
        }
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdate);
        }
        protected override void _onReset()
        {
        }
        protected override void _onDiscard()
        {
            for (int i = 0; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].discard();
            }
            rewardItemList.Clear();
        }

        #endregion

        private void OnUpdate(object _obj)
        {
            // A countdown of 0 means the reward can be claimed: btnReach shows and btnUnReach
            // hides. Any other value, e.g. 90, shows btnUnReach with that time formatted in
            // unReachTxt.
            int coutdown = RechargeGiftMgr.instance.GetOnlineRewardCountDown();

            ALUGUICommon.setGameObjEnable(wnd.btnUnReach, coutdown != 0);
            ALUGUICommon.setGameObjEnable(wnd.btnReach, coutdown == 0);
            if (coutdown != 0)
            {
                ALUGUICommon.setLabelTxt(wnd.unReachTxt, TimeUtil.ConvertSecondsToStringByActivity(coutdown));
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickReach(GameObject _go)
        {
            if (reachItemDelegate != null)
            {
                reachItemDelegate();
            }

            hideWnd();
        }

        public void OpenWnd(RefData.NormalReward _normalReward)
        {
            normalReward = _normalReward;
            showWnd();
        }

        private void SetOnlineRewardData()
        {
            GUIWndBackpackItem item = null;
            // Each reward index reuses the slot at the same index, or clones one when the pool is
            // short. For example, with a pool of 2 and RewardLength 3, i=2 clones and adds a third
            // slot.
            for (int i = 0; i < normalReward.RewardLength; i++)
            {
                if (i >= rewardItemList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                    {
                        // If cloning returns null, nothing is added and this index gets no slot.
                        continue;
                    }
                    else
                    {
                        rewardItemList.Add(item);
                    }
                }

                item = rewardItemList[i];

                // Copies the item id and count of the i-th reward entry into the ItemInfo shown by
                // the slot.
                ItemInfo rewardItem = new ItemInfo(normalReward.Reward(i).Value.ItemId, normalReward.Reward(i).Value.ItemNum);

                item.SetItemData(rewardItem, true, true);

                item.showWnd();
            }

            // Slots left over from an earlier, longer reward are hidden, not destroyed, so they
            // can be reused. For example, a pool of 5 with RewardLength 3 hides indices 3 and 4.
            for (int i = normalReward.RewardLength; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].hideWnd();
            }

            // Same button and countdown refresh as OnUpdate. Running it here makes the state
            // correct as soon as the window shows, not one timer tick later.
            int coutdown = RechargeGiftMgr.instance.GetOnlineRewardCountDown();

            ALUGUICommon.setGameObjEnable(wnd.btnUnReach, coutdown != 0);
            ALUGUICommon.setGameObjEnable(wnd.btnReach, coutdown == 0);
            if (coutdown != 0)
            {
                ALUGUICommon.setLabelTxt(wnd.unReachTxt, TimeUtil.ConvertSecondsToStringByActivity(coutdown));
            }

            // Enables only the notice text whose index equals GetOnlineRewardState(). A state
            // outside the array range leaves every notice hidden.
            for (int i = 0; i < wnd.noticeTxtList.Length; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.noticeTxtList[i],i == RechargeGiftMgr.instance.GetOnlineRewardState());
            }
        }

        private GUIWndBackpackItem addItemWnd()
        {
            // The template's local scale is read before SetParent and written back afterwards,
            // because SetParent keeps the world transform by default and would otherwise change
            // localScale.
            GUIMonoBackpackItem sub = GameObject.Instantiate(wnd.monoRewardItem);

            var localscale = sub.transform.localScale; 

            GUIWndBackpackItem subWnd = new GUIWndBackpackItem(sub);
            subWnd.wnd.transform.SetParent(wnd.goReward.transform);
            subWnd.wnd.transform.localPosition = Vector3.zero;
            subWnd.wnd.transform.localScale = localscale;
            subWnd.showWnd();
            // Clicking a reward slot opens its item tooltip.
            subWnd._m_dClickItemDelegate = OnClickItem;

            return subWnd;
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }
    }
}
