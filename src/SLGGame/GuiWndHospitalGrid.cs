/*
 * Lists the hospital's wounded troop entries in a grid and tracks two things for each troop type:
 * how many are chosen for cure, and what those choices cost in total. InitData rebuilds and sorts
 * the list, gives each entry a starting count and sizes the grid to match. _refreshItemwnd then
 * hands each row its entry and count. Rows report edits through _onSelSoliderNumCallBack, which
 * stores the new count, recomputes every cost total from all counts and raises
 * cureNumChangeAction. infoList is created in _onWndInitDone, so that must run before InitData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;




namespace SLGGame



{
    public class GuiWndHospitalGrid
       : GarvaFen._AALUGUIBasicGridSubWnd
          <GuiMonoHospitalGridItem, GuiMonoHospitalGrid, GuiWndHospitalGridItem>
    {
        /// <summary>
        /// Entries with at least one wounded soldier, in display order; grid row i shows
        /// infoList[i].
        /// </summary>
        private List<ArmyBuildingModel.RecruitOrCureModel> infoList;
        /// <summary>
        /// Chosen cure count keyed by the troop's refData.Id; after GetArmyBuildingList it has a
        /// key for every entry in infoList, which _refreshItemwnd relies on.
        /// </summary>
        public Dictionary<int, int> cureNumDict;
        /// <summary>
        /// Total cost keyed by cost item type, summed over all chosen counts.
        /// </summary>
        public Dictionary<int, int> costResourceDict;
        /// <summary>
        /// Raised after a row changes its count and the cost totals have been rebuilt.
        /// </summary>
        public Action cureNumChangeAction;

        public GuiWndHospitalGrid(GuiMonoHospitalGrid _containerMono)
           : base(_containerMono)
        {
            cureNumDict = new Dictionary<int, int>();
            costResourceDict = new Dictionary<int, int>();
        }

        protected override GuiWndHospitalGridItem _createItemWnd(GuiMonoHospitalGridItem _itemMono)
        {
            var _itemWnd = new GuiWndHospitalGridItem(_itemMono);
            _itemWnd.itemSelNumCallBack = _onSelSoliderNumCallBack;

            return _itemWnd;
        }

        protected override void _onDiscard()
        {
            cureNumChangeAction = null;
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
            infoList = new List<ArmyBuildingModel.RecruitOrCureModel>();
        }

        protected override void _refreshItemwnd(GuiWndHospitalGridItem _itemWnd, int _itemIdx)
        {
            if (null == infoList)
            {
                return;
            }

            // Rows past the end get a null entry, which the row ignores, so it keeps what it
            // showed before.
            if (_itemIdx >= infoList.Count)
            {
                _itemWnd.setItemInfo(null, 0);
            }
            else
            {
                ArmyBuildingModel.RecruitOrCureModel info = infoList[_itemIdx];
                _itemWnd.setItemInfo(info, cureNumDict[info.refData.Id]);
            }
        }

        public void InitData(ArmyBuildingModel info)
        {
            GetArmyBuildingList(info);

            InitAllItem();
        }

        public void RefreshItem()
        {
            refreshAllItem(_refreshItemwnd);
        }

        private void GetArmyBuildingList(ArmyBuildingModel info)
        {
            // costResourceDict must start empty, because GetRecruitNum subtracts what it already
            // holds for each resource.
            infoList.Clear();
            costResourceDict.Clear();
            cureNumDict.Clear();

            foreach (int i in info.woundedDict.Keys)
            {
                ArmyBuildingModel.RecruitOrCureModel item = info.woundedDict[i];
                if (item.soliderNum > 0)
                {
                    infoList.Add(item);
                }
            }

            // Higher HeroQuality comes first, and equal quality falls back to ascending
            // ArmyKindtype. Each later default is limited by what earlier entries have already
            // committed, so this order also decides which entries get resources first.
            infoList.Sort((ArmyBuildingModel.RecruitOrCureModel info1, ArmyBuildingModel.RecruitOrCureModel info2) => {
                if (info1.actorRefData.HeroQuality > info2.actorRefData.HeroQuality)
                {
                    return -1;
                }
                else if (info1.actorRefData.HeroQuality < info2.actorRefData.HeroQuality)
                {
                    return 1;
                }
                else if (info1.actorRefData.ArmyKindtype < info2.actorRefData.ArmyKindtype)
                {
                    return -1;
                }
                else if (info1.actorRefData.ArmyKindtype > info2.actorRefData.ArmyKindtype)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });

            for (int i = 0; i < infoList.Count; i++)
            {
                ArmyBuildingModel.RecruitOrCureModel item = infoList[i];

                // While curing is under way, counts mirror the batch in progress, with 0 for types
                // not in it, and no cost is recorded. Otherwise each entry defaults to the most
                // that can be afforded, and that cost is committed at once, which lowers what
                // later entries can afford.
                if (info.BuildingState == ArmyBuildingState.Cure)
                {
                    ArmyBuildingModel.RecruitOrCureModel cureModel = info.GetCureingModel(item.refData.Id);

                    if (null != cureModel)
                    {
                        cureNumDict[item.refData.Id] = cureModel.soliderNum;
                    }
                    else
                    {
                        cureNumDict[item.refData.Id] = 0;
                    }
                }
                else
                {
                    int troopNum = this.GetRecruitNum(item.refData, item.soliderNum);
                    cureNumDict[item.refData.Id] = troopNum;

                    if (troopNum > 0)
                    {
                        CalculationCostResourceDict(item.refData.Id, troopNum);
                    }
                }
            }
        }

        private void InitAllItem()
        {
            if (null == infoList || infoList.Count <= 0)
            {
                setItemCount(0);
            }
            else
            {
                setItemCount(infoList.Count);
            }
        }

        /// <summary>
        /// Finds the largest affordable count. For each cure cost entry it divides the spare amount
        /// of that resource by the per-unit cost, keeps the smallest result and caps it at maxNum.
        /// Example: 800 spare at 3 per unit gives 266; a second resource gives 100, so 100; with
        /// maxNum 50 the result is 50.
        /// </summary>
        private int GetRecruitNum(RefData.SoliderDoc refData, int maxNum)
        {
            int affordable = 0;

            for (int i = 0; i < refData.CureCostLength; i++)
            {
                MainCityModel mainCityModel = MainCityModel.instance;
                float coolTime = mainCityModel.GetPassiveEffectValueFormula(RefData.EnumPassiveEffectType.HospitalCureSoliderSpeedPercentPlus, refData.CureCost(i).Value.ItemNum);
                RefData.Item cost = RefData.ItemTable.ItemsByKey(refData.CureCost(i).Value.ItemType);

                int costNum = GetCostResNum(cost.Id);

                int itemValue = CurrencyMgr.instance.GetItemAllValue(cost.ItemType) - costNum;
                int maxTime = Mathf.CeilToInt(coolTime);
                // A per-unit cost that rounds up to 0 yields 0 rather than a division by zero.
                int result = ((maxTime == 0) ? 0 : (itemValue / maxTime));

                // The first cost entry always sets the value and later ones can only lower it;
                // with no cost entries the result stays 0.
                if (result <= affordable || i == 0)
                {
                    affordable = result;
                }
            }

            affordable = affordable > maxNum ? maxNum : affordable;

            return affordable;
        }

        private int GetCostResNum(int itemId)
        {
            if (costResourceDict.ContainsKey(itemId))
            {
                return costResourceDict[itemId];
            }

            return 0;
        }

        private void _onSelSoliderNumCallBack(int id, int num)
        {
            cureNumDict[id] = num;

            // Totals are rebuilt from every count instead of adjusted by the difference, so they
            // always match cureNumDict.
            costResourceDict.Clear();
            foreach (int key in cureNumDict.Keys)
            {
                CalculationCostResourceDict(key, cureNumDict[key]);
            }

            if (null != cureNumChangeAction)
            {
                cureNumChangeAction();
            }
        }

        /// <summary>
        /// Adds num times the rounded-up per-unit cost of each cure cost entry. Example: a formula
        /// value of 2.3 rounds up to 3, so 10 troops add 30.
        /// </summary>
        private void CalculationCostResourceDict(int id, int num)
        {
            RefData.SoliderDoc refData = RefData.SoliderDocTable.SoliderDocsByKey(id);
            for (int i = 0; i < refData.CureCostLength; i++)
            {
                MainCityModel mainCityModel = MainCityModel.instance;
                float coolTime = mainCityModel.GetPassiveEffectValueFormula(RefData.EnumPassiveEffectType.HospitalCureSoliderSpeedPercentPlus, refData.CureCost(i).Value.ItemNum);
                int costNum = Mathf.CeilToInt(coolTime) * num;
                int costId = refData.CureCost(i).Value.ItemType;

                // An existing key is always added to, even by 0, but a new key is only created for
                // a nonzero cost.
                if (costResourceDict.ContainsKey(costId))
                {
                    costResourceDict[costId] = costResourceDict[costId] + costNum;
                }
                else if (costNum != 0)
                {
                    costResourceDict[costId] = costNum;
                }
            }
        }
    }
}
