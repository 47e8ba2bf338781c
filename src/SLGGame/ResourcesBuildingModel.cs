/*
 * Tracks the stored output of one resource building and raises a bubble message when enough has
 * piled up. Each constructor reads capacity and production speed for the current level from
 * BuildingResourceTable and subscribes to two messages. _update then counts down a one-second
 * timer in unscaled time and, on each tick, adds output until IsFull holds. IsFull also reloads
 * capacity and speed whenever the level has changed, and it runs before the bubble checks. A
 * static warehouse capacity, shared by every instance, decides whether non-gold output may be
 * collected, and ResetModel clears the bubble flags so a later tick can announce them again.
 */
namespace SLGGame
{
    using GC2GS;
    using SLGGame.RefData;
    using UnityEngine;

    public class ResourcesBuildingModel : BaseBuildingModel
    {
        //产量资源的效果
        private EnumPassiveEffectType effectType;
        //库存量
        public int chargeNum;
        //产品类型
        private EnumItemType itemType;
        //刷新条件
        private float refurbishCondition;
        //最大存储量
        private int capacity;
        //生产产品的速度
        private float ProductionSpeed;
        //计算一下配置时间
        private float calculationTime;
        /// <summary>
        /// Amount added to reserves on the most recent tick, after passive effects.
        /// </summary>
        private float currentOutPutSpeed;
        //气泡
        private bool isBubble;
        //是否气泡满了
        private bool isFullBubble;
        //当前储量
        private float reserves;
        /// <summary>
        /// Shared by every instance. It stays 0 until a warehouse row is found, and while it is 0
        /// IsCanCollect is false for every building type except gold mines.
        /// </summary>
        private static int storageCapacity = 0;
        //上一次的等级
        private int lastLevel;

        /// <summary>
        /// Level is read after the base constructor has run, so capacity and speed match the
        /// starting level, and lastLevel is set to that level so IsFull does not reload at once.
        /// </summary>
        public ResourcesBuildingModel(BuildingInfo _refData) : base(_refData)
        {
            this.refurbishCondition = 0.05f;
            this.calculationTime = 1f;
            this.lastLevel = base.Level;
            this.isBubble = false;
            this.isFullBubble = false;
            int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, base.Level);
            BuildingResource resource = BuildingResourceTable.BuildingResourcesByKey(buildingUpgradeId);
            this.capacity = resource.Capacity;
            this.ProductionSpeed = resource.ProductionSpeed;
            this.itemType = this.GetItemType();
            // Each instance subscribes on creation, so every building reacts to an upgrade message
            // by refreshing the shared warehouse capacity.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_RESOURCESOUTPUT_CALLBACK, new MsgCallBack( _onCalculationOutPut));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, new MsgCallBack(onBuildingUpGrade));
        }

        /// <summary>
        /// Same setup as the constructor above, for a building created from a GC2GS_BldgInfo
        /// record.
        /// </summary>
        public ResourcesBuildingModel(GC2GS_BldgInfo info, BuildingInfo _refData) : base(info, _refData)
        {
            this.refurbishCondition = 0.05f;
            this.calculationTime = 1f;
            this.lastLevel = base.Level;
            this.isBubble = false;
            this.isFullBubble = false;
            int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, base.Level);
            BuildingResource resource = BuildingResourceTable.BuildingResourcesByKey(buildingUpgradeId);
            this.capacity = resource.Capacity;
            this.ProductionSpeed = resource.ProductionSpeed;
            this.itemType = this.GetItemType();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_RESOURCESOUTPUT_CALLBACK, new MsgCallBack( _onCalculationOutPut));
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, new MsgCallBack(onBuildingUpGrade));
        }

        /// <summary>
        /// Reloads the level-dependent values after base.ReSetData and clears both bubble flags.
        /// The item type and the message subscriptions from construction are kept.
        /// </summary>
        public override void ReSetData(GC2GS_BldgInfo info)
        {
            base.ReSetData(info);
            this.lastLevel = base.Level;
            this.isBubble = false;
            this.isFullBubble = false;
            int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, base.Level);
            BuildingResource resource = BuildingResourceTable.BuildingResourcesByKey(buildingUpgradeId);
            this.capacity = resource.Capacity;
            this.ProductionSpeed = resource.ProductionSpeed;
        }

        public float Reserves
        {
            // Values of 0 or less are stored as 0. CalculationOutPut adds to the field directly,
            // so only outside writes pass through this clamp.
            set => 
                this.reserves = (value <= 0f) ? 0f : value;
            get => 
                this.reserves;
        }

        public override void _update(object _objs)
        {
            base._update(_objs);
            // When the timer reaches zero, one second is added rather than setting it to 1, so
            // overshoot carries into the next tick: -0.02 becomes 0.98, and that value is the time
            // passed to CalculationOutPut.
            if (this.calculationTime <= 0f)
            {
                this.calculationTime += 1f;
                // Output stops once the building is full but is not capped, so reserves may end a
                // tick above capacity.
                if (!this.IsFull())
                {
                    this.CalculationOutPut(this.calculationTime);
                }
                // Full takes priority. Each bubble message is sent only once per flag until
                // ResetModel or ReSetData clears it.
                if (this.IsFull())
                {
                    if (!this.isFullBubble)
                    {
                        this.isFullBubble = true;
                        SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, this);
                    }
                }
                else if (this.IsShowBubble() && !this.isBubble)
                {
                    this.isBubble = true;
                    SlgMsgSend.SendMsg(SlgMsgType.CHANGE_BUILDING_BUBBLE, this);
                }
            }
            else
            {
                this.calculationTime -= Time.unscaledDeltaTime;
            }
        }

        private void _onCalculationOutPut(object _obj)
        {
            if (!this.IsFull())
            {
            }
        }

        private void onBuildingUpGrade(object _obj)
        {
            // Refreshes the static warehouse capacity from the BuildingWarehouseTable row for ref
            // id 3 at the highest level CityBuildModel reports. If no row exists, the previous
            // value is kept.
            int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(3, Singleton<CityBuildModel>.instance.GetMaxLevel(3));
            if (BuildingWarehouseTable.ContainsKey(buildingUpgradeId))
            {
                BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(buildingUpgradeId);
                storageCapacity = warehouse.Capacity;
            }
        }

        public void SetMaxCapacity(int id)
        {
            // Does the same refresh, but only when the given id matches this building's ref id.
            if (base.RefData.Id == id)
            {
                int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(3, Singleton<CityBuildModel>.instance.GetMaxLevel(3));
                if (BuildingWarehouseTable.ContainsKey(buildingUpgradeId))
                {
                    BuildingWarehouse warehouse = BuildingWarehouseTable.BuildingWarehousesByKey(buildingUpgradeId);
                    storageCapacity = warehouse.Capacity;
                }
            }
        }

        public int GetMaxCapacity() => 
            storageCapacity;

        private void CalculationOutPut(float time)
        {
            // No output accrues while the building is upgrading.
            if (!base.IsUpgrade)
            {
                // The effect type is read again on each tick, so a change in MainCityModel's
                // mapping takes hold at once.
                if (this.effectType != Singleton<MainCityModel>.instance.GetResourcesEnumPassiveEffectType(base.RefData.BuildingType))
                {
                    this.effectType = Singleton<MainCityModel>.instance.GetResourcesEnumPassiveEffectType(base.RefData.BuildingType);
                }
                // The base amount is elapsed time times production speed, passed through the
                // passive effect formula: 0.98 at speed 2 gives a base of 1.96 before effects.
                this.currentOutPutSpeed = Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(this.effectType, time * this.ProductionSpeed);
                this.reserves += this.currentOutPutSpeed;
            }
        }

        public bool IsFull()
        {
            // Capacity and speed are reloaded here, lazily, whenever the level differs from the
            // one last loaded.
            if (this.lastLevel != base.Level)
            {
                int buildingUpgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, base.Level);
                
                BuildingResource resource = BuildingResourceTable.BuildingResourcesByKey(buildingUpgradeId);
                this.capacity = resource.Capacity;
                this.ProductionSpeed = resource.ProductionSpeed;
                this.lastLevel = base.Level;
            }
            // A capacity of 0 or less means the building never counts as full.
            if (this.capacity <= 0)
            {
                return false;
            }
            return (this.reserves >= this.capacity);
        }

        /// <summary>
        /// Sets the matching bubble flag without sending a message and returns whether any bubble
        /// applies; full takes precedence over the partial bubble.
        /// </summary>
        public bool CalculationBubbleType()
        {
            bool reset = false;
            if (this.IsFull())
            {
                this.isFullBubble = true;
                reset = true;
            }
            else if (this.IsShowBubble())
            {
                this.isBubble = true;
                reset = true;
            }
            return reset;
        }

        public bool IsShowBubble()
        {
            // Uses the capacity as last loaded by a constructor, ReSetData or IsFull.
            if (this.capacity <= 0)
            {
                return false;
            }
            // The threshold is 5% of capacity, rounded up: a capacity of 1000 gives 50, and 1001
            // gives 51.
            int bubbleThreshold = Mathf.CeilToInt(this.capacity * this.refurbishCondition);
            return (this.reserves >= bubbleThreshold);
        }

        public bool IsCanCollect()
        {
            // Gold mines can always be collected. Other buildings can be collected only while the
            // CurrencyMgr value for their item is below the shared warehouse capacity.
            if (RefData.BuildingType == EnumBuildingType.GoldMine)
            {
                return true;
            }
            return (Singleton<CurrencyMgr>.instance.GetItemValue(this.itemType) < storageCapacity);
        }

        private EnumItemType GetItemType()
        {
            // Maps the building type to the item it yields; any other type falls back to Gold.
            EnumItemType gold = EnumItemType.Gold;
            switch (RefData.BuildingType)
            {
                case EnumBuildingType.GoldMine:
                    return EnumItemType.Gold;

                case EnumBuildingType.Sawmill:
                    return EnumItemType.Wood;

                case EnumBuildingType.Quarry:
                    return EnumItemType.Stone;

                case EnumBuildingType.Smelt:
                    return EnumItemType.Iron;

                case EnumBuildingType.Farm:
                    return EnumItemType.Grain;
            }
            return gold;
        }

        public void ResetModel()
        {
            // Clearing the flags lets the next tick in _update send the bubble message again.
            this.isFullBubble = false;
            this.isBubble = false;
        }
    }
}
