/*
 * Shows a world city's visit reward boxes, one row of item slots per box. The sprite and item
 * wrappers are built once, when the window finishes initializing, from the view's box array. They
 * stay in place across shows. Reset only drops their textures and view state, and discard disposes
 * of them and empties both lists. OpenWnd has to store the city before the window shows, because
 * RefreshUi reads that city when the window appears. Tapping a slot opens the item detail tooltip.
 */
using GarvaFen;
using System.Collections.Generic;
using SLGGame.RefData;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GuiWndVisitBoxReward : SLGBasicUIWnd<GuiWndVisitBoxReward, GuiMonoVisitBoxReward>
    {
        /// <summary>
        /// Set by OpenWnd just before showing. RefreshUi reads it without a null check, so it must
        /// be set before the window is shown.
        /// </summary>
        private WorldCityInfo _m_WorldCityInfo;
        /// <summary>
        /// One sprite wrapper per box, at the same index as the matching row in rewardList.
        /// </summary>
        private List<WCGGuiWndSprite> boxIconList;
        /// <summary>
        /// rewardList[i][j] wraps wnd.boxItemArray[i].itemArray[j]. There is one row per box, and
        /// rows may differ in length.
        /// </summary>
        private List<List<GUIWndBackpackItem>> rewardList;

        public GuiWndVisitBoxReward() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            this.boxIconList = new List<WCGGuiWndSprite>();
            this.rewardList = new List<List<GUIWndBackpackItem>>();
        }

        protected override string _monoAssetPath { get { return GuiMonoVisitBoxReward.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoVisitBoxReward.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            for (int i = 0; i < wnd.boxItemArray.Length; i++)
            {
                boxIconList.Add(new WCGGuiWndSprite(wnd.boxItemArray[i].boxIcon));
                var singleBoxRewardList = new List<GUIWndBackpackItem>();
                for (int j = 0; j < wnd.boxItemArray[i].itemArray.Length; j++)
                {
                    singleBoxRewardList.Add(new GUIWndBackpackItem(wnd.boxItemArray[i].itemArray[j]));
                    // Index j is valid here because the item was just added at position j of a new
                    // list.
                    singleBoxRewardList[j]._m_dClickItemDelegate = OnClickItem;
                }
                rewardList.Add(singleBoxRewardList);
            }
        }

        protected override void _onShowWnd()
        {
            RefreshUi();
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            // Unlike _onDiscard, this keeps the wrappers so the next show can reuse them.
            for (int i = 0; i < boxIconList.Count; i++)
            {
                var iconSprite = boxIconList[i];
                iconSprite.discardTexture();
            }
            for (int j = 0; j < rewardList.Count; j++)
            {
                for (int k = 0; k < rewardList[j].Count; k++)
                {
                    rewardList[j][k].resetWnd();
                }
            }
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < boxIconList.Count; i++)
            {
                var iconSprite = boxIconList[i];
                iconSprite.discard();
            }
            boxIconList.Clear();
            for (int j = 0; j < rewardList.Count; j++)
            {
                for (int k = 0; k < rewardList[j].Count; k++)
                {
                    rewardList[j][k].discard();
                }
                rewardList[j].Clear();
            }
            rewardList.Clear();
        }

        private void OnClickCloseBtn(UnityEngine.GameObject go)
        {
            hideWnd();
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }

        /// <summary>
        /// Row i shows reward entry VisitRewards(i). Slots past that entry's item count are hidden, and
        /// every slot of a row past the city's entries.
        /// </summary>
        private void RefreshUi()
        {
            // An ownGuildId of 0 means no owning guild. Testing it first keeps a guild id of 0 on
            // both sides from counting as a match.
            var isMyGuild = _m_WorldCityInfo.ownGuildId != 0 && _m_WorldCityInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId;
            for (int i = 0; i < rewardList.Count; i++)
            {
                // Example: with 3 boxes and a city that has 2 reward entries, rows 0 and 1 are
                // filled and every slot in row 2 is hidden.
                if (i < _m_WorldCityInfo.refData.VisitRewardsLength)
                {
                    var rewardData =
                        RewardTable.RewardsByKey(_m_WorldCityInfo.refData.VisitRewards(i));
                    for (int j = 0; j < rewardList[i].Count; j++)
                    {
                        if (j < rewardData.RewardItemLength)
                        {
                            var rewardItem = rewardData.RewardItem(j).Value;
                            // The count of 1 is only a placeholder for the item data. The quantity
                            // shown comes from SetNumberRange below.
                            var itemReward = new ItemReward(rewardItem.ItemList, 1);
                            rewardList[i][j].SetItemData(itemReward);
                            // Hero card shards always show a minimum of 0. For a table range of 5
                            // to 10, the slot shows 0 to 10.
                            var itemNumMin = itemReward.itemType == EnumItemType.HeroCardShard ? 0 : rewardData.RewardItem(j).Value.ItemNumMin;
                            rewardList[i][j].SetNumberRange(itemNumMin, rewardData.RewardItem(j).Value.ItemNumMax, isMyGuild);
                            rewardList[i][j].showWnd();
                        }

                        else
                        {
                            rewardList[i][j].hideWnd();
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < rewardList[i].Count; j++)
                    {
                        rewardList[i][j].hideWnd();
                    }
                }
            }
        }

        public void OpenWnd(WorldCityInfo _worldCityInfo)
        {
            _m_WorldCityInfo = _worldCityInfo;
            base.showWnd();
        }
    }
}
