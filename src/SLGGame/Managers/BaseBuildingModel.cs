/*
 * Models one city building: its config, the server fields copied by ReSetData, and a local upgrade
 * countdown. The countdown is driven by _update through SetUpgradeTime, and IsUpgrade and
 * GetUpgradeProgress are derived from it. The requirement checks compare the next level's building
 * requirements and costs against CityBuildModel and CurrencyMgr. They cache their last answers so
 * callers can read them again without recomputing.
 */
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 城内一座建筑：配置（BuildingInfo）、服务器数据（uid、等级、所在地图与格子）与升级倒计时。
    /// 只有配置、还没有服务器数据的是待建造的建筑（等级 0、uid 0）。
    /// 升级剩余时间由服务器的计时器给出，本地按真实时间递减，到 0 后等服务器的升级成功通知。
    /// </summary>
    public class BaseBuildingModel
    {
        private BuildingInfo _m_refData;
        /// <summary>上次计算的升级条件（等级需求、资源需求）</summary>
        private bool _m_bRequireLevel;
        private bool _m_bRequireItem;

        public BuildingInfo RefData { get { return _m_refData; } }
        public long BuildingUid { get; private set; }
        public int Level { get; private set; }
        public int MapId { get; private set; }
        /// <summary>在地图上的格子（建筑左下角）</summary>
        public DLMapPos Position { get; set; }
        /// <summary>场景中建筑视图的 id（其碰撞体 GameObject 的 InstanceID）</summary>
        public int ViewId { get; set; }

        /// <summary>升级剩余秒数</summary>
        public float UpgradeTime { get; private set; }
        /// <summary>本次升级总秒数</summary>
        public float UpgradeTotalTime { get; private set; }
        /// <summary>正在升级（或建造）</summary>
        public bool IsUpgrade { get { return UpgradeTime > 0f; } }
        /// <summary>本次升级还可以向公会求助</summary>
        public bool CanAskForHelpInBuilding { get; set; }

        public BaseBuildingModel(BuildingInfo _refData)
        {
            _m_refData = _refData;
            // -1, -1 marks a building with no tile yet. BuildingUid and Level stay at their
            // default 0.
            Position = new DLMapPos(-1, -1);
        }

        public BaseBuildingModel(GC2GS_BldgInfo info, BuildingInfo _refData)
        {
            _m_refData = _refData;
            // Because ReSetData is virtual, an override runs here before the derived constructor's
            // body.
            ReSetData(info);
        }

        /// <summary>
        /// 服务器下发的建筑数据
        /// </summary>
        public virtual void ReSetData(GC2GS_BldgInfo info)
        {
            BuildingUid = info.getUid();
            Level = info.getLevel();
            MapId = info.getMapId();
            // The server's X and Z coordinates form the grid position.
            Position = new DLMapPos(info.getPosX(), info.getPosZ());
        }

        public virtual void _update(object _objs)
        {
            // The countdown runs on unscaled time, so time-scale changes do not slow it.
            if (UpgradeTime > 0f)
                SetUpgradeTime(UpgradeTime - Time.unscaledDeltaTime);
        }

        public void SetUpgradeTime(float _time)
        {
            // The value is clamped at 0, and IsUpgrade turns false once it reaches 0.
            UpgradeTime = _time < 0f ? 0f : _time;
        }

        public void SetUpgradeTotalTime(float _time)
        {
            UpgradeTotalTime = _time;
        }

        public float GetUpgradeTotalTime()
        {
            return UpgradeTotalTime;
        }

        /// <summary>
        /// 本次升级已完成的比例 0..1
        /// </summary>
        public float GetUpgradeProgress()
        {
            if (UpgradeTotalTime <= 0f)
                return 0f;
            // Example: 60 seconds in total with 15 left gives 0.75. A total of 0 gives 0.
            return Mathf.Clamp01(1f - UpgradeTime / UpgradeTotalTime);
        }

        public bool IsMaxLevel()
        {
            return Level >= RefData.MaxLevel;
        }

        public WCGGSpriteIndex GetIcon()
        {
            if (RefData.IconLength == 0)
                return null;
            // The icon index is Level - 1, clamped to the list. Level 0 uses the first icon, and
            // with 3 icons, level 5 uses the third.
            StructCommonResource _t_icon = RefData.Icon(Mathf.Clamp(Level - 1, 0, RefData.IconLength - 1)).Value;
            return new WCGGSpriteIndex { mainId = _t_icon.MainId, subId = _t_icon.SubId };
        }

        /// <summary>
        /// 升到下一级（等级 0 为建造）所需的建筑等级是否都已达到；_isNeedCalculateAgain 为 false 时返回上次的结果
        /// </summary>
        public bool IsAchieveRequireLevel(bool _isNeedCalculateAgain)
        {
            if (!_isNeedCalculateAgain)
                return _m_bRequireLevel;

            // The check starts at true, so requirement types not handled below pass.
            _m_bRequireLevel = true;
            if (Level == 0)
            {
                // 建造需要的主城等级
                if (RefData.RequireType == EnumRequireType.MainCityLevel && RefData.RequireValueLength > 0)
                    _m_bRequireLevel = Singleton<CityBuildModel>.instance.GetMaxLevel(CastleId) >= RefData.RequireValue(0);
                return _m_bRequireLevel;
            }
            if (IsMaxLevel())
                return _m_bRequireLevel = false;

            int _t_upgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, Level);
            // A level with no upgrade row passes.
            if (!BuildingUpgradeTable.ContainsKey(_t_upgradeId))
                return _m_bRequireLevel;
            BuildingUpgrade _t_upgrade = BuildingUpgradeTable.BuildingUpgradesByKey(_t_upgradeId);
            for (int i = 0; i < _t_upgrade.RequireIdLength; i++)
            {
                // 需求为建筑升级 id：建筑 id 与等级
                int _t_require = _t_upgrade.RequireId(i);
                // Each require id is resolved through CityBuildModel into a building id and a
                // level. Example: if the requirement maps to a barracks at level 4 and the highest
                // barracks is 3, the result is false.
                int _t_buildingId = Singleton<CityBuildModel>.instance.GetBuildingId(_t_require);
                int _t_level = Singleton<CityBuildModel>.instance.GetBuildingLevel(_t_require);
                if (Singleton<CityBuildModel>.instance.GetMaxLevel(_t_buildingId) < _t_level)
                {
                    _m_bRequireLevel = false;
                    break;
                }
            }
            return _m_bRequireLevel;
        }

        /// <summary>
        /// 升到下一级（等级 0 为建造）所需的资源是否足够；_isNeedCalculateAgain 为 false 时返回上次的结果
        /// </summary>
        public bool IsAchieveRequireItem(bool _isNeedCalculateAgain)
        {
            if (!_isNeedCalculateAgain)
                return _m_bRequireItem;

            // Unlike the level check, max level is not handled here. A missing upgrade row passes,
            // and the first shortfall caches and returns false.
            _m_bRequireItem = true;
            if (Level == 0)
            {
                for (int i = 0; i < RefData.BuildingCostLength; i++)
                {
                    StructBuildingCost _t_cost = RefData.BuildingCost(i).Value;
                    if (!_isEnough(_t_cost.CostType, _t_cost.CostNum))
                        return _m_bRequireItem = false;
                }
                return _m_bRequireItem;
            }

            int _t_upgradeId = Singleton<CityBuildModel>.instance.GetBuildingUpgradeId(RefData.Id, Level);
            if (!BuildingUpgradeTable.ContainsKey(_t_upgradeId))
                return _m_bRequireItem;
            BuildingUpgrade _t_upgrade = BuildingUpgradeTable.BuildingUpgradesByKey(_t_upgradeId);
            for (int i = 0; i < _t_upgrade.BuildingUpgradeCostLength; i++)
            {
                StructBuildingUpgradeCost _t_cost = _t_upgrade.BuildingUpgradeCost(i).Value;
                if (!_isEnough(_t_cost.CostType, _t_cost.CostNum))
                    return _m_bRequireItem = false;
            }
            return _m_bRequireItem;
        }

        /// <summary>
        /// 升级状态：满级或正在升级为 -1，条件都满足为 1，否则为 0
        /// </summary>
        public int GetUpgradeState(bool _isNeedCalculateAgain)
        {
            // This early return leaves both caches as they were.
            if (IsMaxLevel() || IsUpgrade)
                return -1;
            // Both checks are called before combining them, so both caches are refreshed.
            bool _t_level = IsAchieveRequireLevel(_isNeedCalculateAgain);
            bool _t_item = IsAchieveRequireItem(_isNeedCalculateAgain);
            return _t_level && _t_item ? 1 : 0;
        }

        private static bool _isEnough(int _itemId, int _num)
        {
            // A cost's type is an item id, and its ItemType is compared with CurrencyMgr's total
            // for that type.
            Item _t_item = ItemTable.ItemsByKey(_itemId);
            return Singleton<CurrencyMgr>.instance.GetItemAllValue(_t_item.ItemType) >= _num;
        }

        /// <summary>主城（城堡）的建筑 id</summary>
        private static int CastleId
        {
            get
            {
                // The castle is looked up on every access.
                BaseBuildingModel _t_castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
                return _t_castle != null ? _t_castle.RefData.Id : 0;
            }
        }
    }
}
