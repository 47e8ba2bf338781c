/*
 * Runs a backpack window that builds a filtered, sorted list of items for the chosen category tab
 * and hands it to a grid sub-window, with an item-details sub-window beside it. OpenWnd sets the
 * wanted category and marks the next show as a first show. _onShowWnd then turns on the matching
 * main and sub toggles, rebuilds the list through OnToggleClick and RefreshWnd, and updates the
 * red-dot icons. Every toggle change goes through OnToggleClick, which reads the toggle states
 * back into curItemType before rebuilding. While shown, the window listens for UPDATE_NOTICE and
 * rebuilds in place without scrolling to the top.
 */
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    // 模组模版 - Msg消息包中的主窗体类
    public class GUIWndBackpackView : SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>
    {
        #region ### 必备的块 ### 
        public GUIWndBackpackView() : base(EALUIWndLayer.NORMAL)
        {
        }

        // 【資源加載核心】
        // 用于加载指定Mono
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected override string _monoAssetPath { get { return GUIMonoBackpackView.assetPath; } }
        // 名称用的是名称+Mono组成,但该名称必须和unity里面的GameObject名称对应
        protected override string _monoObjName { get { return GUIMonoBackpackView.objName; } }
        // 在wnd对象创建完之后执行
        protected override void _onWndInitDone()
        {
            // Sub-windows and listeners need the mono's components, so nothing is wired if the
            // mono failed to load.
            if (wnd == null)
                return;

            //此处写/加载主窗体所包含子窗体的初始化类并绑定点击事件
            if (null != wnd.backpackGrid)
                _m_wPackbackGrid = new GUIWndBackpackGrid(wnd.backpackGrid);
            // Each sub-window is created only when its mono reference exists; later code
            // null-checks the two fields before using them.
            if (null != wnd.itemDetails)
                _m_wItemDetails = new GUIWndBackpackItemDetails(wnd.itemDetails);

            // 关闭
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);

            // Listeners are attached once, at creation, so the toggles are live before the first
            // _onShowWnd sets them from curItemType.
            InitTogList();
        }

        /// <summary>
        /// 初始化ToggleList
        /// </summary>
        private void InitTogList()
        {
            // The first toggle of each block is a main tab (item, equip, hero, material) and the
            // ones after it are its sub tabs; OnToggleClick reads them by name, so this list only
            // serves to attach listeners.
            togList.Add(wnd.itemTog);
            togList.Add(wnd.itemAllTog);
            togList.Add(wnd.itemResourceTog);
            togList.Add(wnd.itemBuffTog);
            togList.Add(wnd.itemBundleTog);
            togList.Add(wnd.itemSpeedUpTog);
            togList.Add(wnd.itemOtherTog);
            togList.Add(wnd.equipTog);
            togList.Add(wnd.equipIntactTog);
            togList.Add(wnd.equipFragmentTog);
            togList.Add(wnd.treasureTog);
            togList.Add(wnd.HeroTog);
            togList.Add(wnd.HeroCardTog);
            togList.Add(wnd.HeroCardShardTog);
            togList.Add(wnd.HeroRuneTog);
            togList.Add(wnd.materialTog);
            togList.Add(wnd.materialAllTog);

            // Every toggle, main or sub, shares the same handler, so a change anywhere re-derives
            // the whole selection from the current toggle states.
            for (int i = 0; i < togList.Count; i++)
            {
                // onValueChanged fires for both on and off; OnToggleClick ignores false, so only
                // the toggle being turned on triggers a rebuild.
                togList[i].onValueChanged.AddListener((value) =>
               {
                   OnToggleClick(value);
               });
            }
        }

        // 在窗体显示时调用
        protected override void _onShowWnd()
        {
            // initView is set only by OpenWnd, so a show that does not come through OpenWnd skips
            // the toggle setup and just redraws the grid's existing items.
            if(initView)
            {
                if (_m_wPackbackGrid != null)
                    _m_wPackbackGrid.showWnd();

                if (_m_wItemDetails != null)
                    _m_wItemDetails.showWnd();

                // Setting isOn fires onValueChanged only when the value actually changes, so the
                // explicit OnToggleClick(true) afterwards makes sure the list is rebuilt even when
                // the toggles were already on.
                RefreshItemType();
                OnToggleClick(true);
                RefreshRedIcon();
                // Cleared so later shows take the lighter branch until OpenWnd asks for a full
                // setup again.
                initView = false;
            }
            else
            {
                if(_m_wPackbackGrid != null)
                    _m_wPackbackGrid.forceRefreshAllItem();
            }

            // Registered on each show and removed in _onHideWnd, so item updates reach this window
            // only while it is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, _onUpdateNotice);
        }

        // 在窗体隐藏时调用
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, _onUpdateNotice);
        }

        // 在窗体重置时调用
        protected override void _onReset()
        {
            // Reset keeps both sub-window objects alive; only _onDiscard drops them.
            if (_m_wPackbackGrid != null)
                _m_wPackbackGrid.resetWnd();

            if (_m_wItemDetails != null)
                _m_wItemDetails.resetWnd();
        }

        // 在窗体废弃时调用
        protected override void _onDiscard()
        {
            if (_m_wPackbackGrid != null)
                _m_wPackbackGrid.discard();
            // The references are cleared after discard so later null checks skip sub-windows that
            // are gone.
            _m_wPackbackGrid = null;

            if (_m_wItemDetails != null)
                _m_wItemDetails.discard();
            _m_wItemDetails = null;
        }
        #endregion

        #region ### 一般操作类方法 ###
        // 打开窗口
        public void OpenWnd()
        {
            // The no-argument form always opens on the all-items tab, whatever tab was last used.
            initView = true;
            curItemType = ItemTogType.ItemAll;
            showWnd();
        }

        /// <summary>
        /// 打开窗口
        /// </summary>
        public void OpenWnd(ItemTogType _type)
        {
            // The requested tab is applied in _onShowWnd by RefreshItemType, which turns its
            // toggles on. For example, OpenWnd(ItemTogType.Treasure) turns on equipTog and
            // treasureTog.
            curItemType = _type;
            initView = true;
            showWnd();
        }
        public GUIWndBackpackGrid BackpackGrid { get { return _m_wPackbackGrid; } }
        #endregion

        #region ### 控件操作类方法 ### 

        // 当关闭按钮被点击时调月
        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// Maps curItemType to its main toggle plus its sub toggle. Values with no case, such as
        /// Other, leave the toggles as they are.
        /// </summary>
        private void RefreshItemType()
        {
            switch (curItemType)
            {
                case ItemTogType.ItemAll:
                    wnd.itemTog.isOn = true;
                    wnd.itemAllTog.isOn = true;
                    break;
                case ItemTogType.Resource:
                    wnd.itemTog.isOn = true;
                    wnd.itemResourceTog.isOn = true;
                    break;
                case ItemTogType.Buff:
                    wnd.itemTog.isOn = true;
                    wnd.itemBuffTog.isOn = true;
                    break;
                case ItemTogType.Bundle:
                    wnd.itemTog.isOn = true;
                    wnd.itemBundleTog.isOn = true;
                    break;
                case ItemTogType.SpeedUp:
                    wnd.itemTog.isOn = true;
                    wnd.itemSpeedUpTog.isOn = true;
                    break;
                case ItemTogType.Other:
                    wnd.itemTog.isOn = true;
                    wnd.itemOtherTog.isOn = true;
                    break;
                case ItemTogType.Equip:
                    wnd.equipTog.isOn = true;
                    wnd.equipIntactTog.isOn = true;
                    break;
                case ItemTogType.EquipFragment:
                    wnd.equipTog.isOn = true;
                    wnd.equipFragmentTog.isOn = true;
                    break;
                case ItemTogType.Treasure:
                    wnd.equipTog.isOn = true;
                    wnd.treasureTog.isOn = true;
                    break;
                case ItemTogType.HeroCard:
                    wnd.HeroTog.isOn = true;
                    wnd.HeroCardTog.isOn = true;
                    break;
                case ItemTogType.HeroCardShard:
                    wnd.HeroTog.isOn = true;
                    wnd.HeroCardShardTog.isOn = true;
                    break;
                case ItemTogType.HeroRune:
                    wnd.HeroTog.isOn = true;
                    wnd.HeroRuneTog.isOn = true;
                    break;
                case ItemTogType.Material:
                    wnd.materialTog.isOn = true;
                    wnd.materialAllTog.isOn = true;
                    break;
            }
        }

        /// <summary>
        /// Every list rebuild goes through here. It clears the detail panel, hides all four groups,
        /// then shows the group of the first main toggle that is on, checked in the order item,
        /// equip, hero, material.
        /// </summary>
        private void OnToggleClick(bool value)
        {
            if (value)
            {
                itemGridList.Clear();
                // Sends an empty details message so the detail panel does not keep showing an item
                // from the previous tab.
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ITEM_DETAILS, new SlgMsgItemDetails(false,null));
                wnd.HideGameObject(wnd.itemGroup);
                wnd.HideGameObject(wnd.equipGroup);
                wnd.HideGameObject(wnd.heroGroup);
                wnd.HideGameObject(wnd.materialGroup);

                // Within the chosen group, the first sub toggle that is on decides curItemType. If
                // none is on, curItemType keeps its previous value. For example, equipTog on with
                // equipFragmentTog on gives EquipFragment.
                if (wnd.itemTog.isOn)
                {
                    wnd.ShowGameObject(wnd.itemGroup);
                    if (wnd.itemAllTog.isOn)
                    {
                        curItemType = ItemTogType.ItemAll;
                    }
                    else if(wnd.itemResourceTog.isOn)
                    {
                        curItemType = ItemTogType.Resource;
                    }
                    else if(wnd.itemBuffTog.isOn)
                    {
                        curItemType = ItemTogType.Buff;
                    }
                    else if (wnd.itemBundleTog.isOn)
                    {
                        curItemType = ItemTogType.Bundle;
                    }
                    else if (wnd.itemSpeedUpTog.isOn)
                    {
                        curItemType = ItemTogType.SpeedUp;
                    }
                    else if (wnd.itemOtherTog.isOn)
                    {
                        curItemType = ItemTogType.Other;
                    }
                }
                else if (wnd.equipTog.isOn)
                {
                    wnd.ShowGameObject(wnd.equipGroup);
                    if(wnd.equipIntactTog.isOn)
                    {
                        curItemType = ItemTogType.Equip;
                    }
                    else if(wnd.equipFragmentTog.isOn)
                    {
                        curItemType = ItemTogType.EquipFragment;
                    }
                    else if (wnd.treasureTog.isOn)
                    {
                        curItemType = ItemTogType.Treasure;
                    }
                }
                else if (wnd.HeroTog.isOn)
                {
                    wnd.ShowGameObject(wnd.heroGroup);
                    if (wnd.HeroCardTog.isOn)
                    {
                        curItemType = ItemTogType.HeroCard;
                    }
                    else if (wnd.HeroCardShardTog.isOn)
                    {
                        curItemType = ItemTogType.HeroCardShard;
                    }
                    else if (wnd.HeroRuneTog.isOn)
                    {
                        curItemType = ItemTogType.HeroRune;
                    }
                }
                else if (wnd.materialTog.isOn)
                {
                    wnd.ShowGameObject(wnd.materialGroup);
                    if (wnd.materialAllTog.isOn)
                    {
                        curItemType = ItemTogType.Material;
                    }
                }

                // Uses curItemType rather than a local so the tab chosen here is also the one
                // _onUpdateNotice later rebuilds.
                RefreshWnd(curItemType);
            }                     
        }

        /// <summary>
        /// Rebuilds itemGridList from ItemMgr for one tab and pushes it to the grid. With
        /// _needShowTop true the grid gets the new typed list and scrolls to the top. With false it
        /// only gets a new count and redraws, without moving to the top.
        /// </summary>
        public void RefreshWnd(ItemTogType _type, bool _needShowTop = true)
        {
            // Cleared first so a tab with no case body, such as Other or Material, ends with an
            // empty list and the grid shows zero items.
            itemGridList.Clear();

            switch (_type)
            {
                // The all-items tab is five groups appended in a fixed order: special items
                // (recover potions first), resource bundles, speed-ups, buff effects, then gift
                // bundles. Each group is sorted on its own in tempAllList before being appended,
                // so the sorts never mix items across groups.
                case ItemTogType.ItemAll:
                    tempAllList.Clear();
                    tempAllList.AddRange(Singleton<ItemMgr>.instance.GetSpecialItemList());
                    tempAllList.Sort(SortByRecoverPotion);
                    itemGridList.AddRange(tempAllList);
                    tempAllList.Clear();
                    tempAllList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.ResBundle));
                    tempAllList.Sort(SortByResBundle);
                    itemGridList.AddRange(tempAllList);
                    tempAllList.Clear();
                    tempAllList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.SpeedUp));
                    tempAllList.Sort(SortBySpeedUp);
                    itemGridList.AddRange(tempAllList);
                    tempAllList.Clear();
                    tempAllList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.BuffEffect));
                    tempAllList.Sort(SortByQuality);
                    itemGridList.AddRange(tempAllList);
                    tempAllList.Clear();
                    tempAllList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.GiftBundle));
                    tempAllList.Sort(SortByQuality);
                    itemGridList.AddRange(tempAllList);
                    break;
                // Single-category tabs fill itemGridList directly and sort it whole, since it
                // holds only one item type.
                case ItemTogType.Resource:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.ResBundle));
                    itemGridList.Sort(SortByResBundle);
                    break;
                case ItemTogType.Buff:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.BuffEffect));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.Bundle:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.GiftBundle));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.SpeedUp:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.SpeedUp));
                    itemGridList.Sort(SortBySpeedUp);
                    break;
                case ItemTogType.Other:
                    break;
                case ItemTogType.Equip:
                    // Equipment and treasure come from their own ItemMgr lists rather than
                    // GetBackpackItemList, but are sorted by quality like the others.
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetEquipList(true));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.EquipFragment:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.EquipChip));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.Treasure:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetTreasureList(true));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.HeroCard:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.HeroCard));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.HeroCardShard:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.HeroCardShard));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.HeroRune:
                    itemGridList.AddRange(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.Rune));
                    itemGridList.Sort(SortByQuality);
                    break;
                case ItemTogType.Material:
                    break;
            }

            // With no grid sub-window, the list is still rebuilt, so GetFirstItem keeps working.
            if (_m_wPackbackGrid != null)
            {
                if (_needShowTop)
                {
                    _m_wPackbackGrid.setItemsList(_type, itemGridList);
                    _m_wPackbackGrid.moveToTop();
                }
                else
                {
                    _m_wPackbackGrid.setItemCount(itemGridList.Count);
                    _m_wPackbackGrid.forceRefreshAllItem();
                }
            }
        }

        /// <summary>
        /// 刷新小红点
        /// </summary>
        private void RefreshRedIcon()
        {
            // Both the equip main tab and its fragment sub tab show the same dot, which is on when
            // any equip chip passes ItemMgr.GetCanMerge.
            bool isExistEquip = GetExistCanMerge(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.EquipChip));
            ALUGUICommon.setGameObjEnable(wnd.goEquipRedIcon, isExistEquip);
            ALUGUICommon.setGameObjEnable(wnd.goEquipFragmentRedIcon, isExistEquip);

            // Hero cards follow the same rule, using hero card shards for both the main tab dot
            // and the shard sub tab dot.
            bool isExistCard = GetExistCanMerge(Singleton<ItemMgr>.instance.GetBackpackItemList(EnumItemType.HeroCardShard));
            ALUGUICommon.setGameObjEnable(wnd.goCardRedIcon, isExistCard);
            ALUGUICommon.setGameObjEnable(wnd.goCardShardRedIcon, isExistCard);
        }

        /// <summary>
        /// Rebuilds the current tab without scrolling to the top, so the visible position stays put
        /// when items change while the window is open.
        /// </summary>
        private void _onUpdateNotice(object _objs)
        {
            RefreshWnd(curItemType, false);
            RefreshRedIcon();
        }

        /// <summary>
        /// Only acts while the window is shown; it drops the grid's selected item and clears the
        /// detail panel.
        /// </summary>
        public void ResetSelectItem()
        {
            if (IsShow)
            {
                _m_wPackbackGrid.item = null;
                _m_wItemDetails.Clear();
            }
        }

        /// <summary>
        /// Returns the first entry of the most recently built and sorted list, or null when that
        /// list is empty.
        /// </summary>
        public ItemReward GetFirstItem()
        {
            if (itemGridList != null && itemGridList.Count > 0)
            {
                return itemGridList[0];
            }
            return null;
        }

        /// <summary>
        /// Stops at the first item that ItemMgr.GetCanMerge accepts. Null or empty input gives
        /// false.
        /// </summary>
        public bool GetExistCanMerge(List<ItemReward> _itemList)
        {
            if(_itemList != null)
            {
                for (int i = 0; i < _itemList.Count; i++)
                {
                    if (Singleton<ItemMgr>.instance.GetCanMerge(_itemList[i]))
                    {
                        return true;
                    }
                }
            }         
            return false;
        }
        public Transform getBackPackItemIconTransform()
        {
            // Returns null when the mono is missing or the detail icon is unset, so callers must
            // handle null.
            if (null != wnd && null != wnd.itemDetails.itemDetail.imgIcon)
                return wnd.itemDetails.itemDetail.imgIcon.transform;
            return null;
        }

        #endregion

        #region ### 数据操作类方法 ### 
        /// <summary>
        /// Created in _onWndInitDone and cleared in _onDiscard. Both may be null if the mono lacks
        /// the matching component.
        /// </summary>
        private GUIWndBackpackGrid _m_wPackbackGrid;
        private GUIWndBackpackItemDetails _m_wItemDetails;
        #endregion

        #region ### 背包页签和物品对象列表 ###        
        // 页签对象列表
        List<Toggle> togList = new List<Toggle>();
        /// <summary>
        /// The shared result list. It is rebuilt by RefreshWnd, and OnToggleClick also clears it,
        /// and it is what GetFirstItem reads.
        /// </summary>
        List<ItemReward> itemGridList = new List<ItemReward>();
        /// <summary>
        /// Written by OpenWnd and by OnToggleClick, and read by RefreshItemType and
        /// _onUpdateNotice.
        /// </summary>
        public ItemTogType curItemType = ItemTogType.ItemAll;
        /// <summary>
        /// True only between OpenWnd and the next _onShowWnd.
        /// </summary>
        private bool initView = false;
        public bool isUseResBundle;
        #endregion
        #region ### 排序 ###
        /// <summary>
        /// Scratch list used only by the all-items branch of RefreshWnd to sort each group before
        /// appending.
        /// </summary>
        private List<ItemReward> tempAllList = new List<ItemReward>();
        /// <summary>
        /// Recover potions map to -1 and everything else to 9999, so potions sort first; ties fall
        /// back to ascending refId. For example, a potion with refId 5 comes before a non-potion
        /// with refId 1, because -1 &lt; 9999.
        /// </summary>
        private static int SortByRecoverPotion(ItemReward _item1, ItemReward _item2)
        {
            int result = 0;
            int value1 = _item1.itemType == EnumItemType.RecoverPotion ? -1 : 9999;
            int value2 = _item2.itemType == EnumItemType.RecoverPotion ? -1 : 9999;
            result = value1.CompareTo(value2);
            if (result == 0)
            {
                result = _item1.refId.CompareTo(_item2.refId);
            }
            return result;
        }

        /// <summary>
        /// 按资源分类->id
        /// </summary>
        /// <param name="_item1"></param>
        /// <param name="_item2"></param>
        /// <returns></returns>
        private static int SortByResBundle(ItemReward _item1, ItemReward _item2)
        {
            // Both refIds are looked up in ResBundleTable. ItemType is compared second-to-first,
            // so a higher ItemType comes first; equal types then sort by ascending Id.
            int result = 0;
            ResBundle item1 = ResBundleTable.ResBundlesByKey(_item1.refId);
            ResBundle item2 = ResBundleTable.ResBundlesByKey(_item2.refId);
            result = item2.ItemType.CompareTo(item1.ItemType);
            if (result == 0)
            {
                int value1 = item1.Id;
                result = value1.CompareTo(item2.Id);
            }
            return result;
        }

        /// <summary>
        /// 加速物品类型->id
        /// </summary>
        /// <param name="_item1"></param>
        /// <param name="_item2"></param>
        /// <returns></returns>
        private static int SortBySpeedUp(ItemReward _item1, ItemReward _item2)
        {
            // Both refIds are looked up in SpeedUpTable; ascending SpeedUpType, then ascending Id.
            int result = 0;
            SpeedUp item1 = SpeedUpTable.SpeedUpsByKey(_item1.refId);
            SpeedUp item2 = SpeedUpTable.SpeedUpsByKey(_item2.refId);
            result = item1.SpeedUpType.CompareTo(item2.SpeedUpType);
            if (result == 0)
            {
                int value1 = item1.Id;
                result = value1.CompareTo(item2.Id);
            }
            return result;
        }

        /// <summary>
        /// 读品质->id
        /// </summary>
        /// <param name="_item1"></param>
        /// <param name="_item2"></param>
        /// <returns></returns>
        private static int SortByQuality(ItemReward _item1, ItemReward _item2)
        {
            // Only the first item's type is checked. That works here because each call sorts a
            // list of a single item type.
            int result = 0;
            if(_item1.IsChip())
            {
                switch (_item1.itemType)
                {
                    case EnumItemType.HeroCardShard:
                        HeroCardShard shard = HeroCardShardTable.HeroCardShardsByKey(_item1.refId);
                        HeroCardShard shard2 = HeroCardShardTable.HeroCardShardsByKey(_item2.refId);
                        // The bool is true while the count is still below NeedShard. Since false
                        // sorts before true, shards that have reached their requirement come
                        // first. For example, NeedShard 50 with count 60 gives false, and count 10
                        // gives true, so the 60-count shard comes first.
                        bool value1 = shard.NeedShard > _item1.count;
                        result = value1.CompareTo(shard2.NeedShard > _item2.count);
                        break;
                    case EnumItemType.EquipChip:
                        EquipChip chip = EquipChipTable.EquipChipsByKey(_item1.refId);
                        EquipChip chip2 = EquipChipTable.EquipChipsByKey(_item2.refId);
                        // Same rule for equip chips, using ChipCount as the requirement.
                        bool value2 = chip.ChipCount > _item1.count;
                        result = value2.CompareTo(chip2.ChipCount > _item2.count);
                        break;
                }
            }
      
            if (result == 0)
            {
                // Quality is compared second-to-first, so higher quality comes first; the last
                // tie-break is ascending refId.
                result = _item2.itemQuality.CompareTo(_item1.itemQuality);
            }
            if (result == 0)
            {
                result = _item1.refId.CompareTo(_item2.refId);
            }
            return result;
        }


        #endregion
    }
}
