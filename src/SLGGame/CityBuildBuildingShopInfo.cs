/*
 * Describes one building in the city build shop: its reference data, how many have been built
 * against a level cap, whether it is unlocked, and whether the player holds enough items for its
 * cost. Each cost entry maps its CostType through the item table to an item type, and the total
 * held amount of that type is compared with CostNum.
 */
namespace SLGGame
{
    public class CityBuildBuildingShopInfo
    {
        public int buyCount;                        //可以建造的次数
        public int currentMaxCount;                 //根据等级能建造的最大次数
        public int maxCount;
        public bool isUnlock;                       //是否解锁
        public bool _isResourceEnough;
        public RefData.BuildingInfo refData;

        public CityBuildBuildingShopInfo(RefData.BuildingInfo _refData)
        {
            this.refData = _refData;
            currentMaxCount = 1;
            maxCount = 1;
            // Computed once here, so later changes in held items do not update it.
            _isResourceEnough = isResourceEnough();
        }

        private bool isResourceEnough()
        {
            for (int i = 0; i < refData.BuildingCostLength; i++)
            {
                int itemKey = refData.BuildingCost(i).Value.CostType;
                RefData.Item item = RefData.ItemTable.ItemsByKey(itemKey);
                var itemNum = CurrencyMgr.instance.GetItemAllValue(item.ItemType);
                if (itemNum < refData.BuildingCost(i).Value.CostNum)
                {
                    return false;
                }
            }
            return true;
        }

        public bool isCanCreateInSort()
        {
            // Example: an unlocked building with buyCount 0 and currentMaxCount 1 gives true.
            return isUnlock && buyCount < currentMaxCount;
        }

        public bool isCanCreate()
        {
            bool isCan = isCanCreateInSort();
            if (!isCan)
            {
                return isCan;
            }

            for (int i = 0; i < refData.BuildingCostLength; i++)
            {
                int itemKey = refData.BuildingCost(i).Value.CostType;
                RefData.Item item = RefData.ItemTable.ItemsByKey(itemKey);
                int nNeedNum = refData.BuildingCost(i).Value.CostNum;
                // The first short item opens the resource bundle window with that item type and
                // the needed amount, and ends the check; an empty cost list passes.
                if (CurrencyMgr.instance.GetItemAllValue(item.ItemType) < nNeedNum)
                {
                    SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(item.ItemType, nNeedNum);
                    return false;
                }
                isCan = true;
            }
            return isCan;
        }
    }
}
