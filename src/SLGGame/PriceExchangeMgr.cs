/*
 * Converts what a player lacks into a diamond price for finishing something immediately.
 * getImmediatelyCostDiamond casts the FlatBuffers config row to the type that matches the exchange
 * type. It passes each cost entry to addRequireList, which records the shortfall against current
 * holdings in itemList, and for several types it subtracts the character's free time from the
 * remaining time. changeDiamond then prices every shortfall through the per-item bracket table,
 * adds the price of the remaining time from the time bracket table, and rounds the total up.
 * GetRequireResCost prices a plain id-to-amount dictionary the same way but with no time
 * component.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]

    public class PriceExchangeMgr
    {
        /// <summary>
        /// Created eagerly, and the getter below recreates it if the field is ever null. The
        /// constructor is public, so instance is the shared copy rather than the only possible one.
        /// </summary>
        private static PriceExchangeMgr _g_instance = new PriceExchangeMgr();

        public static PriceExchangeMgr instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new PriceExchangeMgr();
                }

                return _g_instance;
            }
        }

        public PriceExchangeMgr()
        {
            itemList = new List<ExchangeItem>();
        }
        
        /// <summary>
        /// One shortfall entry: the item's config row and how many units are missing.
        /// addRequireList only adds entries whose gapNum is positive.
        /// </summary>
        public class ExchangeItem
        {
            public Item itemRef;
            public int gapNum;

            public ExchangeItem(Item _itemRef, int _gapNum)
            {
                itemRef = _itemRef;
                gapNum = _gapNum;
            }
        }

        /// <summary>
        /// Scratch list filled during a single getImmediatelyCostDiamond call and read by
        /// changeDiamond in that same call, so afterwards it describes only the latest call.
        /// </summary>
        private List<ExchangeItem> itemList;
        /// <summary>
        /// 获取立即消费的钻石数量
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <param name="upTime"></param>
        /// <param name="isNeedItem">是否需要计算资源</param>
        /// <param name="count">数量</param>
        /// <returns></returns>
        public int getImmediatelyCostDiamond(PriceExchangeType type, IFlatbufferObject data, float upTime,
            bool isNeedItem = true, int count = 1)
        {
            itemList.Clear();//每次调用都重新初始化列表
            int ret = 0;
            // When isNeedItem is false no resources are collected and the price comes from time
            // alone. The else branch still applies the free-time deduction to the same six types
            // as this branch.
            if (isNeedItem)
            {
                
                switch (type)
                {
                    case PriceExchangeType.BuildingCreatePriceExchange:
                        BuildingInfo _dataBuilding = (BuildingInfo)data;
                        for (int i = 0; i < _dataBuilding.BuildingCostLength; i++)
                        {
                            StructBuildingCost _itemDataBuilding = _dataBuilding.BuildingCost(i).Value;
                            addRequireList(_itemDataBuilding.CostType,
                                _dataBuilding.BuildingCost(i).Value.CostNum);
                        }

                        // Free time is subtracted from the remaining time. If it covers the whole
                        // time, upTime ends at or below zero and getImmediatelyCostDiamondByUpTime
                        // returns 0 for it.
                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    case PriceExchangeType.BuildingUpgradePriceExchange:
                        BuildingUpgrade _dataBuildingUp = (BuildingUpgrade)data;
                        for (int i = 0; i < _dataBuildingUp.BuildingUpgradeCostLength; i++)
                        {
                            StructBuildingUpgradeCost _costItemDataBuildingUp =
                                _dataBuildingUp.BuildingUpgradeCost(i).Value;
                            addRequireList(_costItemDataBuildingUp.CostType,
                                _dataBuildingUp.BuildingUpgradeCost(i).Value.CostNum);
                        }

                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    // Recruitment is the only case that scales each cost by count, so ItemNum 50
                    // with count 20 requires 1000 units. Neither army case deducts free time, so
                    // both are priced on the full upTime.
                    case PriceExchangeType.ArmyCruitPriceExchange:
                        SoliderDoc _dataSd = (SoliderDoc)data;
                        for (int i = 0; i < _dataSd.CruitCostLength; i++)
                        {
                            StructCostMaterialList _costItemDataSd = _dataSd.CruitCost(i).Value;
                            addRequireList(_costItemDataSd.ItemType,
                                _dataSd.CruitCost(i).Value.ItemNum * count);
                        }

                        break;
                    case PriceExchangeType.ArmyCurePriceExchange:
                        SoliderDoc _dataSd2 = (SoliderDoc)data;
                        for (int i = 0; i < _dataSd2.CureCostLength; i++)
                        {
                            StructCostMaterialList _costItemDataSd2 = _dataSd2.CureCost(i).Value;
                            addRequireList(_costItemDataSd2.ItemType,
                                _dataSd2.CureCost(i).Value.ItemNum);
                        }

                        break;
                    case PriceExchangeType.SciencePriceExchange:
                        ScienceDoc _dataTech = (ScienceDoc)data;
                        for (int i = 0; i < _dataTech.CostTypeLength; i++)
                        {
                            StructBuildingUpgradeCost _costItemDataBuildingUp =
                                _dataTech.CostType(i).Value;
                            addRequireList(_costItemDataBuildingUp.CostType,
                                _dataTech.CostType(i).Value.CostNum);
                        }

                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    case PriceExchangeType.AstrologyPriceExchange:
                        AstrologyDoc _dataAst = (AstrologyDoc)data;
                        for (int i = 0; i < _dataAst.CostTypeLength; i++)
                        {
                            StructBuildingUpgradeCost _costItemDataBuildingUp = _dataAst.CostType(i).Value;
                            addRequireList(_costItemDataBuildingUp.CostType,
                                _dataAst.CostType(i).Value.CostNum);
                        }

                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    case PriceExchangeType.ApparatusPriceExchange:
                        ArmyApparatus _dataAt = (ArmyApparatus)data;
                        for (int i = 0; i < _dataAt.CostTypeLength; i++)
                        {
                            StructBuildingUpgradeCost _dataCostItem = _dataAt.CostType(i).Value;
                            addRequireList(_dataCostItem.CostType,
                                _dataAt.CostType(i).Value.CostNum);
                        }

                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    // Wall HP reads its costs through the ScienceDoc layout and, like the army
                    // cases, keeps the full upTime.
                    case PriceExchangeType.WallHpPriceExchange:
                        ScienceDoc _dataSD = (ScienceDoc)data;
                        for (int i = 0; i < _dataSD.CostTypeLength; i++)
                        {
                            StructBuildingUpgradeCost _dataCostItem = _dataSD.CostType(i).Value;
                            addRequireList(_dataCostItem.CostType,
                                _dataSD.CostType(i).Value.CostNum);
                        }

                        break;
                    case PriceExchangeType.PubTaskExchange:
                        //酒馆任务
                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    // Any other type adds no resources and keeps upTime unchanged.
                    default:
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case PriceExchangeType.BuildingCreatePriceExchange:
                    case PriceExchangeType.BuildingUpgradePriceExchange:
                    case PriceExchangeType.SciencePriceExchange:
                    case PriceExchangeType.AstrologyPriceExchange:
                    case PriceExchangeType.ApparatusPriceExchange:
                    //酒馆任务
                    case PriceExchangeType.PubTaskExchange:
                        upTime -= Singleton<CharacterMgr>.instance.FreeTime;
                        break;
                    default:
                        break;
                }
            }

            
            ret = changeDiamond(itemList,upTime);
            
            return ret;
        }
        private void addRequireList(int id, int requireNum)
        {
            // Holdings are looked up by the row's ItemType rather than by id. For example,
            // requireNum 500 with 320 held gives gapNum 180 and an entry is added; with 600 held
            // the gap is 0 and nothing is added.
            Item itemRef = ItemTable.ItemsByKey(id);
            //目前仓库不上线，所以等于当前物品数量
            int haveNum = Singleton<CurrencyMgr>.instance.GetItemAllValue(itemRef.ItemType);
            int gapNum = requireNum <= haveNum ? 0 : requireNum - haveNum;
            if (gapNum > 0)
            {
                ExchangeItem eItem = new ExchangeItem(itemRef, gapNum);
                itemList.Add(eItem);
            }
            
        }
        /// <summary>
        /// 获取索要资源的花费
        /// </summary>
        /// <param name="_resDict"></param>
        /// <returns></returns>
        public int GetRequireResCost(Dictionary<int, int> _resDict)
        {
            // Each key is an item id and each value is a required amount. Shortfalls are priced
            // per item as floats and rounded up once at the end. An empty dictionary, or one fully
            // covered by holdings, returns 0.
            float ret = 0;
            foreach (var item in _resDict)
            {
                var _itemRef = ItemTable.ItemsByKey(item.Key);
                int haveNum = Singleton<CurrencyMgr>.instance.GetItemAllValue(_itemRef.ItemType);
                int gapNum = item.Value <= haveNum ? 0 : item.Value - haveNum;
                if (gapNum > 0)
                {
                    ret += getImmediatelyCostDiamondByItem(item.Key, gapNum);
                }
            }

            return Mathf.CeilToInt(ret);
        }
        /// <summary>
        /// Item prices and the time price are summed as floats and rounded up once. The time part
        /// is already a whole number from its own rounding.
        /// </summary>
        private int changeDiamond(List<ExchangeItem> list, float upTime)
        {
            float exchangeNum = 0;
            for (int i = 0; i < list.Count; i++)
            {
                var exchangeItem = list[i];
                exchangeNum += getImmediatelyCostDiamondByItem(exchangeItem.itemRef.Id, exchangeItem.gapNum);
            }

            exchangeNum += getImmediatelyCostDiamondByUpTime(upTime);

            return Mathf.CeilToInt(exchangeNum);
        }
        /// <summary>
        /// The price brackets for an item are the table rows that share its ItemId. The first pass
        /// uses the row whose MinValue..MaxValue range holds gapNum, with price (gapNum - MinValue
        /// + 1) * Price + AddUpValue. For example, MinValue 1001, Price 0.5, AddUpValue 100 and
        /// gapNum 1500 give 500 * 0.5 + 100 = 350.
        /// </summary>
        private float getImmediatelyCostDiamondByItem(int itemId, int gapNum)
        {
            float exchangeNum = 0;
            for (int j = 0; j < ResourcePriceExchangeTable.Count; j++)
            {
                ResourcePriceExchange resourcePriceExchange = ResourcePriceExchangeTable.ResourcePriceExchanges(j);
                if (itemId == resourcePriceExchange.ItemId)
                {
                    //如果所需数减少在这个变价区域内
                    if (gapNum >= resourcePriceExchange.MinValue && gapNum <= resourcePriceExchange.MaxValue)
                    {
                        float _exItem = (gapNum - resourcePriceExchange.MinValue + 1) * resourcePriceExchange.Price;
                        exchangeNum = _exItem + resourcePriceExchange.AddUpValue;
                        return exchangeNum;
                    }
                }
            }

            // If no range holds gapNum, the first row for the item in table order whose MaxValue
            // does not exceed gapNum is extended past its range with the same formula. If the item
            // has no rows, or gapNum lies below every range it has, the price stays 0.
            for (int j = 0; j < ResourcePriceExchangeTable.Count; j++)
            {
                ResourcePriceExchange resourcePriceExchange = ResourcePriceExchangeTable.ResourcePriceExchanges(j);
                if (itemId == resourcePriceExchange.ItemId)
                {
                    if (gapNum >= resourcePriceExchange.MaxValue)
                    {
                        float _exItem = (gapNum - resourcePriceExchange.MinValue + 1) * resourcePriceExchange.Price;
                        exchangeNum = _exItem + resourcePriceExchange.AddUpValue;
                        return exchangeNum;
                    }
                }
            }

            return exchangeNum;
        }

        private int getImmediatelyCostDiamondByUpTime(float upTime)
        {
            // A zero or negative time, such as one fully covered by free time, costs nothing.
            if (upTime <= 0)
            {
                return 0;
            }
            // Time is rounded up to a whole number before bracket matching, so 120.3 becomes 121.
            int upTimeInt = Mathf.CeilToInt(upTime);
            int exchangeNumInt = 0;
            for (int j = 0; j < TimePriceExchangeTable.Count; j++)
            {
                TimePriceExchange resourcePriceExchange = TimePriceExchangeTable.TimePriceExchanges(j);
                // Inside a matching row, the price is Price for every 60 units counted from
                // MinValue, plus AddUpValue, rounded up. For example, MinValue 61, Price 2,
                // AddUpValue 1 and a time of 121 give 61 / 60 * 2 + 1 ≈ 3.03, which is returned as
                // 4.
                if (upTimeInt >= resourcePriceExchange.MinValue && upTimeInt <= resourcePriceExchange.MaxValue)
                {
                    float _val = (upTimeInt - resourcePriceExchange.MinValue + 1) / 60.0f;
                    exchangeNumInt = Mathf.CeilToInt(_val * resourcePriceExchange.Price +
                                                     resourcePriceExchange.AddUpValue);
                    return exchangeNumInt;
                }
            }

            // When no row contains the time, the first row is tried if the unrounded upTime is below
            // its MinValue, then the last if it is above its MaxValue. Otherwise the result is 0.
            if (TimePriceExchangeTable.Count > 0)
            {
                TimePriceExchange _first = TimePriceExchangeTable.TimePriceExchanges(0);
                if (upTime < _first.MinValue)
                {
                    float _val = (upTimeInt - _first.MinValue + 1) / 60.0f;
                    exchangeNumInt = Mathf.CeilToInt(_val * _first.Price +
                                                     _first.AddUpValue);
                    return exchangeNumInt;
                }

                TimePriceExchange _last = TimePriceExchangeTable.TimePriceExchanges(TimePriceExchangeTable.Count - 1);
                if (upTime > _last.MaxValue)
                {
                    // A time beyond the table is priced at the last row's Price, still counted
                    // from that row's MinValue.
                    float _val = (upTimeInt - _last.MinValue + 1) / 60.0f;
                    exchangeNumInt = Mathf.CeilToInt(_val * _last.Price +
                                                     _last.AddUpValue);
                    return exchangeNumInt;
                }
            }

            // Returns 0 when the table is empty or when the time falls in a gap between rows.
            return exchangeNumInt;
        }
    }
}
