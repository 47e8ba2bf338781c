/*
 * Shows one chapter reward box. OpenWnd stores the box and its index and then shows the window.
 * Showing fills the reward list from the box's NormalReward entry and enables one of three buttons
 * and one notice text, chosen by the box state. Reward item windows are cloned from a template
 * once, kept in rewardItemList and reused each time the window opens; surplus ones are hidden, and
 * they are discarded only with the window. Pressing the claim button hands the stored index to
 * reachItemDelegate and hides the window, so the claim reaches the caller only through that
 * delegate.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Chapter reward box info: the rewards of the box's NormalReward and one button for its
    /// state, not reached, claimable or received. Claiming calls reachItemDelegate with the box
    /// index and closes the window.
    /// </summary>
    public class GUIWndChapterBagInfo : SLGBasicUIWnd<GUIWndChapterBagInfo, GUIMonoChapterBagInfo>
    {
        /// <summary>
        /// Grows to the largest reward count seen and is never shrunk while the window lives;
        /// entries past the current count are hidden rather than destroyed.
        /// </summary>
        private List<GUIWndBackpackItem> rewardItemList = new List<GUIWndBackpackItem>();
        /// <summary>
        /// Set only by OpenWnd, so showing the window any other way reuses the last box; a null box
        /// shows no rewards and the not-reached button.
        /// </summary>
        private RewardBox box;
        private int boxIndex;

        /// <summary>
        /// Called with the box index when the claim button is pressed, before the window hides.
        /// </summary>
        public Action<int> reachItemDelegate;

        public GUIWndChapterBagInfo() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoChapterBagInfo.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoChapterBagInfo.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnReach, OnClickReach);
        }

        protected override void _onShowWnd()
        {
            SetRewardData();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // The list owns the cloned item windows, so each is discarded here; clearing
            // afterwards makes a later show build fresh ones.
            for (int i = 0; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].discard();
            }
            rewardItemList.Clear();
        }

        /// <summary>
        /// The box must be set before showWnd, because showing reads it at once.
        /// </summary>
        public void OpenWnd(RewardBox _box, int _index)
        {
            box = _box;
            boxIndex = _index;
            showWnd();
        }

        private void SetRewardData()
        {
            int count = 0;
            // A rewardId of 0 means there is no reward entry, so count stays 0 and the loop below
            // hides every kept item.
            if (box != null && box.rewardId != 0)
            {
                RefData.NormalReward normalReward = RefData.NormalRewardTable.NormalRewardsByKey(box.rewardId);
                count = normalReward.RewardLength;
                GUIWndBackpackItem item = null;
                for (int i = 0; i < count; i++)
                {
                    // Items are created only when the list is shorter than the index. For example,
                    // with 2 kept items and RewardLength 3, indices 0 and 1 reuse items and index
                    // 2 creates one.
                    if (i >= rewardItemList.Count)
                    {
                        item = addItemWnd();
                        if (item == null)
                            continue;
                        rewardItemList.Add(item);
                    }
                    item = rewardItemList[i];
                    item.SetItemData(new ItemInfo(normalReward.Reward(i).Value.ItemId, normalReward.Reward(i).Value.ItemNum), true, true);
                    item.showWnd();
                }
            }
            // Hides every kept item from count onward. For example, 5 kept items and 3 rewards
            // hide indices 3 and 4; with no box, all are hidden.
            for (int i = count; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].hideWnd();
            }

            // A missing box counts as WAIT_REACH. Exactly one of the three buttons is enabled, and
            // UNLOCK shows the received button.
            RewardBoxState state = box != null ? box.state : RewardBoxState.WAIT_REACH;
            ALUGUICommon.setGameObjEnable(wnd.btnUnReach, state == RewardBoxState.WAIT_REACH);
            ALUGUICommon.setGameObjEnable(wnd.btnReach, state == RewardBoxState.WAIT_CLAIM);
            ALUGUICommon.setGameObjEnable(wnd.btnRecieved, state == RewardBoxState.UNLOCK);
            // One notice per state, in RewardBoxState order.
            if (wnd.noticeTxtList != null)
            {
                for (int i = 0; i < wnd.noticeTxtList.Length; i++)
                {
                    // Only the notice at index (int)state is shown, so the array order must follow
                    // the enum's numeric values; a state past the array's end shows none.
                    ALUGUICommon.setGameObjEnable(wnd.noticeTxtList[i], i == (int)state);
                }
            }
            if (box != null)
            {
                // The condition text is set whenever a box exists, even when the not-reached
                // button is hidden.
                ALUGUICommon.setLabelTxt(wnd.unReachTxt, box.condition);
            }
        }

        private GUIWndBackpackItem addItemWnd()
        {
            GUIMonoBackpackItem sub = GameObject.Instantiate(wnd.monoRewardItem);
            // The clone's own scale is read before reparenting and put back afterwards, because
            // SetParent keeps the world transform and would otherwise change the local scale under
            // a scaled parent.
            Vector3 localscale = sub.transform.localScale;
            GUIWndBackpackItem subWnd = new GUIWndBackpackItem(sub);
            subWnd.wnd.transform.SetParent(wnd.goReward.transform);
            subWnd.wnd.transform.localPosition = Vector3.zero;
            subWnd.wnd.transform.localScale = localscale;
            subWnd.showWnd();
            return subWnd;
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickReach(GameObject _go)
        {
            // Without a delegate, the button only closes the window.
            if (reachItemDelegate != null)
            {
                reachItemDelegate(boxIndex);
            }
            hideWnd();
        }
    }
}
