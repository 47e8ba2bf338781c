/*
 * Shows one row of an activity leaderboard reward list: the rank or rank range, a background
 * chosen by rank, and the rewards for that range. SetData looks up the rank reward record by id,
 * then fills the diamond label, pooled item cells and worth and priceless totals the same way as
 * the points reward row. The background sprite wrapper is created in _onWndInitDone; reset
 * releases only its texture, and discard releases the texture and the wrapper.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIWndSubActivityLeaderBoardItem : _ATALBasicUISubWnd<GUIMonoSubActivityLeaderBoardItem>
    {
        /// <summary>
        /// Wrapper around imgBg; null before init and after discard, and SetData skips the
        /// background while it is null.
        /// </summary>
        private WCGGuiWndSprite _m_wSptBg;
        /// <summary>
        /// Pool of reward cells reused across SetData calls; spare cells are hidden, not destroyed.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lItemWndList = new List<GUIWndBackpackItem>();

        public GUIWndSubActivityLeaderBoardItem(GUIMonoSubActivityLeaderBoardItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (this._m_wSptBg != null)
            {
                // The texture is released before the wrapper itself is discarded; the field is
                // then cleared so later calls skip it.
                this._m_wSptBg.discardTexture();
                this._m_wSptBg.discard();
            }
            this._m_wSptBg = null;
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Keeps the wrapper so a later SetData can set a new texture on it.
            if (this._m_wSptBg != null)
            {
                this._m_wSptBg.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            this._m_wSptBg = new WCGGuiWndSprite(base.wnd.imgBg);
        }

        private GUIWndBackpackItem addItemWnd()
        {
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

        private bool FirstRewardIsDiamond(int _itemId) => 
            (_itemId == 1);

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        public void SetData(int _rankRewardId)
        {
            RefData.ActivityRankRewardDoc doc = RefData.ActivityRankRewardDocTable.ActivityRankRewardDocsByKey(_rankRewardId);
            // A range reads as "4 - 10" for RankMin 4 and RankMax 10; equal bounds such as 2 read
            // as just "2". The text is then passed into the ActivityRank language entry.
            string _str = (doc.RankMin != doc.RankMax) ? StringUtil.StringBuild(new object[] { doc.RankMin, " - ", doc.RankMax }) : doc.RankMin.ToString();
            ALUGUICommon.setLabelTxt(base.wnd.txtRank, SLGLanguageSqlite.instance.getLanguage("ActivityRank", new object[] { _str }));
            if (this._m_wSptBg != null)
            {
                // Single ranks 1, 2 and 3 get icons 1 to 3 and any range gets icon 4; any other
                // single rank sets no texture, so the previous one stays unless reset released it.
                if (doc.RankMin == doc.RankMax)
                {
                    if (doc.RankMin == 1)
                    {
                        this._m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon1.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon1.Value.SubId);
                    }
                    if (doc.RankMin == 2)
                    {
                        this._m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon2.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon2.Value.SubId);
                    }
                    if (doc.RankMin == 3)
                    {
                        this._m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon3.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon3.Value.SubId);
                    }
                }
                else
                {
                    this._m_wSptBg.setTexture(RefData.GeneralTable.Instance.RankRewardIcon4.Value.MainId, RefData.GeneralTable.Instance.RankRewardIcon4.Value.SubId);
                }
            }
            int diamondWorth = 0;
            int pricelessCount = 0;
            GUIWndBackpackItem item = null;
            RefData.NormalReward reward = RefData.NormalRewardTable.NormalRewardsByKey(doc.NormalRewadId);
            ALUGUICommon.setGameObjEnable(base.wnd.goDiamond, this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId));
            // Entry 0 goes to the diamond label when it is item 1; other entries fill cells at
            // index i, or i - 1 after a leading item 1.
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
                // Price 0 adds the count to the priceless total, a positive price adds price times
                // count to the worth, and a negative price is ignored; the diamond entry is priced
                // too.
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
            // Cells past those filled by this reward set are hidden so rows with fewer rewards
            // show no leftovers.
            int usedSlots = !this.FirstRewardIsDiamond(reward.Reward(0).Value.ItemId) ? reward.RewardLength : (reward.RewardLength - 1);
            for (int j = usedSlots; j < this._m_lItemWndList.Count; j++)
            {
                this._m_lItemWndList[j].hideWnd(false);
            }
            ALUGUICommon.setLabelTxt(base.wnd.txtWorth, diamondWorth);
            ALUGUICommon.setLabelTxt(base.wnd.txtPriceless, pricelessCount);
        }
    }
}
