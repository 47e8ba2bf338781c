/*
 * Builds the scrolling building-shop list for one build attribute type. refreshAllItem scans
 * BuildingInfoTable for buildable entries of that type and turns each one into a
 * CityBuildBuildingShopInfo holding its owned count, unlock state and limits. It then sorts the
 * list, picks the entry to highlight and sizes the grid. The grid base calls _refreshItemwnd for
 * each slot, which binds an info and its guide highlight to an item window. A click on a goods
 * window reaches _onClickGoods only when the info reports it can be created; that hides the shop,
 * shows the main window and sends a fix-building message in Create state.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{
    public class CityBuildGuiWndBuildingShopGird: _AALUGUIBasicGridSubWnd<CityBuildGuiMonoBuildingShopItem,
        CityBuildGuiMonoBuildingShopGrid,
        CityBuildGuiWndBuildingShopItem>
    {
        public CityBuildGuiWndBuildingShopGird(CityBuildGuiMonoBuildingShopGrid _containerMono)
            : base(_containerMono)
        {
        }
        private List<CityBuildBuildingShopInfo> infoList = new List<CityBuildBuildingShopInfo>();
        public List<CityBuildGuiWndBuildingShopItem> shopItemList = new List<CityBuildGuiWndBuildingShopItem>();
        protected override CityBuildGuiWndBuildingShopItem _createItemWnd(CityBuildGuiMonoBuildingShopItem _itemMono)
        {
            return new CityBuildGuiWndBuildingShopItem(_itemMono, _onClickGoods);
        }
        protected override void _onDiscard()
        {
        }
        protected override void _onHideWnd()
        {
        }
        protected override void _onReset()
        {
        }
        protected override void _onShowWnd()
        {
        }
        protected override void _onWndInitDone()
        {
        }
        /// <summary>
        /// Position in the sorted infoList of the entry to highlight and scroll to, or -1 when none
        /// was requested. It is set by selBuildingByIndex during refreshAllItem.
        /// </summary>
        private int skipIndex;
        public void initWnd(EnumBuildAttributeType _type, int id)
        {
            showWnd();
            refreshAllItem(_type, id);
   
            if (skipIndex == -1)
            {
                moveToLeft();
            }
            else
            {
                // Converts the index to a scroll rate. With totalCount 5 and skipIndex 1,
                // positional is 0.25 and the rate is 0.75. A single item skips the division and
                // gives rate 1.
                float positional = totalCount > 1 ? skipIndex * 1.0f / (totalCount - 1) : 0f;
                moveToHorizontalRate(1 - positional);
            }
        }

        protected override  void _refreshItemwnd(CityBuildGuiWndBuildingShopItem _itemWnd, int _itemIdx)
        {
            if (infoList == null)
            {
                return;
            }

            // Slots past the list pass null, and setItemInfo returns early on null, so the goods
            // window is left as it was.
            if (_itemIdx >= infoList.Count)
            {
                _itemWnd.setItemInfo(null);
                return;
            }

            CityBuildBuildingShopInfo _infoShow =  infoList[_itemIdx];
            _itemWnd.setItemInfo(_infoShow);

            _itemWnd.setItemGuide((skipIndex == _itemIdx));
            // Removing and then re-adding keeps each item window in shopItemList only once, placed
            // at the end in the order of its latest refresh.
            if (shopItemList.Contains(_itemWnd))
            {
                shopItemList.Remove(_itemWnd);
            }
            shopItemList.Add(_itemWnd);
        }

        private void refreshAllItem(EnumBuildAttributeType _type, int _id)
        {
            infoList.Clear();
            for (int i = 0; i < BuildingInfoTable.Count; i++)
            {
                BuildingInfo refData = BuildingInfoTable.BuildingInfos(i);
                if (refData.BuildAble && refData.BuildAttributeType == _type)
                {
                    CityBuildBuildingShopInfo info = new CityBuildBuildingShopInfo(refData);
                    // The owned count is the number of existing buildings that share this ref id.
                    info.buyCount = Singleton<CityBuildModel>.instance.GetSameTypeBuilding(refData.Id).Count;
                    info.isUnlock = IsUnlock(refData, info.buyCount);
                    info.currentMaxCount = getCurrentMaxCount(refData);
                    info.maxCount = getMaxCount(refData);
                    infoList.Add(info);
                }
            }
            // Sorting must come before selBuildingByIndex, because skipIndex is a position in the
            // sorted list.
            sortShopList();
     
            selBuildingByIndex(_id);
            // Emptied here so that only windows refreshed after this rebuild are listed.
            shopItemList.Clear();
            if (infoList == null)
            {
                setInitItemCount(0);
            }
            else
            {
                setInitItemCount(infoList.Count);
            }
        }

        private void sortShopList()
        {
            // Order of keys: entries below their max come first, then entries that can be created
            // and have enough resources, then unlocked entries, then ascending OrderId. For
            // example, an entry with 2 of 2 built sorts after every entry below its max, whatever
            // its OrderId. List.Sort is unstable, so entries that compare as 0 have no fixed
            // order.
            infoList.Sort((CityBuildBuildingShopInfo info1, CityBuildBuildingShopInfo info2) =>
            {
                bool _1CanCreate = info1.isCanCreateInSort() && info1._isResourceEnough;
                bool _2CanCreate = info2.isCanCreateInSort() && info2._isResourceEnough;
                if (info1.buyCount < info1.maxCount && info2.buyCount >= info2.maxCount)
                {
                    return -1;
                }
                else if (info1.buyCount >= info1.maxCount && info2.buyCount < info2.maxCount)
                {
                    return 1;
                }
                else if (_1CanCreate && !_2CanCreate)
                {
                    return -1;
                }
                else if (!_1CanCreate && _2CanCreate)
                {
                    return 1;
                }
                else if (info1.isUnlock && !info2.isUnlock)
                {
                    return -1;
                }
                else if(!info1.isUnlock && info2.isUnlock)
                {
                    return 1;
                }
                else if (info1.refData.OrderId > info2.refData.OrderId)
                {
                    return 1;
                }
                else if (info1.refData.OrderId < info2.refData.OrderId)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            });
        }
        /// <summary>
        /// With LimitShow, counts the listed grounds that are unlocked: three listed grounds with
        /// two unlocked give 2. Without LimitShow the count is 1.
        /// </summary>
        private int getCurrentMaxCount(BuildingInfo refData)
        {
            int count = 1;
            if (refData.LimitShow)
            {
                count = 0;
                for (int j = 0; j < refData.RequireValueLength; j++)
                {
                    bool isUnlock = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refData.RequireValue(j)).UnLockState ==
                        CityMapUnlockState.Unlock;
                    if (isUnlock)
                    {
                        count += 1;
                    }
                }

            }
            return count;
        }
        /// <summary>
        /// With LimitShow, the max is the number of listed grounds; otherwise it is 1, so such an
        /// entry counts as full in the sort after one copy is built.
        /// </summary>
        private int getMaxCount(BuildingInfo refData)
        {
            int count = 1;
            if (refData.LimitShow)
            {
                count = refData.RequireValueLength;
            }
            return count;
        }
        /// <summary>
        /// MainCityLevel compares RequireValue(0) with the level of building id 1. UnlockGround
        /// checks the ground for the next copy: with 2 built, it reads RequireValue(2); with a copy
        /// built on every listed ground, it counts as unlocked (the entry is at its max). Any other
        /// require type stays locked.
        /// </summary>
        private bool IsUnlock(BuildingInfo refData, int buyNum)
        {
            bool isUnlock = false;
            switch (refData.RequireType)
            {
                case EnumRequireType.MainCityLevel:
                    int currLv = Singleton<CityBuildModel>.instance.GetBuildingLevelById(1);
                    isUnlock = refData.RequireValue(0) <= currLv;
                    break;
                case EnumRequireType.UnlockGround:
                  
                    // The length test short-circuits first, so RequireValue is never read at an
                    // index past the end of the list.
                    isUnlock = buyNum >= refData.RequireValueLength ||
                            Singleton<CityMapModel>.instance.GetMapInfoByMapId(refData.RequireValue(buyNum)).UnLockState ==
                            CityMapUnlockState.Unlock;
                    break;
            }

            return isUnlock;
        }

        /// <summary>
        /// A -1 id clears the selection. Otherwise skipIndex becomes the position of the first
        /// entry with a matching ref id, and it is left unchanged if no entry matches.
        /// </summary>
        private void selBuildingByIndex(int id)
        {
            if (id == -1)
            {
                skipIndex = id;
                return;
            }

            for (int i = 0; i < infoList.Count; i++)
            {
                CityBuildBuildingShopInfo _info = infoList[i];
                if (id == _info.refData.Id)
                {
                    skipIndex = i;
                    return;
                }
            }
        }

        private void _itemGuideGo(CityBuildGuiWndBuildingShopItem _itemWnd, int _itemIdx)
        {
            if (_itemWnd == null)
            {
                return;
            }

            _itemWnd.setItemGuide((skipIndex == _itemIdx));
        }

        private void refreshItemGuideGo()
        {
            refreshAllItem(_itemGuideGo);
        }

        /// <summary>
        /// The resource bar and the shop are hidden and the main window is shown before the create
        /// message is sent with this entry's ref id.
        /// </summary>
        private void _onClickGoods(CityBuildBuildingShopInfo _goodsInfo)
        {
            SLGBasicUIWnd<GGUIWndResources, GuiMonoResources>.instance.hideWnd();
            SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.hideWnd();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.showWnd();
            FixBuildingMsgModel msg = new FixBuildingMsgModel(
                CityBuildingState.Create,
                _goodsInfo.refData.Id);
            SlgMsgSend.SendMsg(SlgMsgType.CITYBUILD_FIXBUILDING, msg);
        }
    }
    /// <summary>
    /// One grid cell. It owns a single goods window, created in _onWndInitDone only when the mono
    /// is present, and each lifecycle call is null-guarded and forwarded to that window.
    /// </summary>
    public class CityBuildGuiWndBuildingShopItem : _ATALUGUIBasicGridItemWnd<CityBuildGuiMonoBuildingShopItem>
    {
        public CityBuildGuiWndBuildingShopItem(
                CityBuildGuiMonoBuildingShopItem _wnd, Action<CityBuildBuildingShopInfo> _ClickGoodsDelegate)
                : base (_wnd)
        {
            _m_dClickGoodsDelegate = _ClickGoodsDelegate;
        }
        private CityBuildGuiWndBuildingGoods _m_wGoods;
        private Action<CityBuildBuildingShopInfo> _m_dClickGoodsDelegate;

        protected override void _onDiscard()
        {
            if (_m_wGoods != null)
            {
                _m_wGoods.discard();
            }
            // References are dropped after discard so the delegate and the goods window are not
            // reused.
            _m_wGoods = null;
            _m_dClickGoodsDelegate = null;
        }

        protected override void _onHideWnd()
        {
            if (_m_wGoods != null)
            {
                _m_wGoods.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (_m_wGoods != null)
            {
                _m_wGoods.resetWnd();
            }
        }

        protected override void _onShowWnd()
        {
            if (_m_wGoods != null)
            {
                _m_wGoods.showWnd();
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            _m_wGoods = new CityBuildGuiWndBuildingGoods(wnd.goods, _onClickGoods);
        }

        /// <summary>
        /// Clicks are filtered with isCanCreate here, while the shop's ordering uses
        /// isCanCreateInSort.
        /// </summary>
        private void _onClickGoods(CityBuildBuildingShopInfo _goodsInfo)
        {
            if (_m_dClickGoodsDelegate != null && _goodsInfo.isCanCreate())
            {
                _m_dClickGoodsDelegate(_goodsInfo);
            }
        }

        public void setItemInfo(CityBuildBuildingShopInfo _goodsInfo)
        {
            // Does nothing until the goods window exists, and ignores a null info.
            if (null == wnd || _m_wGoods == null || _goodsInfo == null)
            {
                return;
            }

            _m_wGoods.setshopGoodsInfo(_goodsInfo);
        }

        public void setItemGuide(bool isVisible)
        {
            if (null == wnd || _m_wGoods == null)
            {
                return;
            }
            _m_wGoods.setGoodsGuide(isVisible);
        }
    }
}
