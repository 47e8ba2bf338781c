/*
 * Tracks each academy science by type id and runs the research timers. ScienceItemModel holds a
 * type id and a level and looks up its table rows from those two. ScienceModel keeps one item per
 * type in a dictionary, plus a queue of items being researched that it ticks on every UPDATE
 * message with unscaled frame time. A finishing item raises its level and takes itself out of the
 * queue. Lookups by config id register a level-0 item when none exists; lookups by type id leave
 * the dictionary untouched.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 学院的一项科技：当前等级的配置（RefData）与研究倒计时。未研究的科技等级为 0，没有当前等级的配置。
    /// </summary>
    public class ScienceItemModel : UpgradeItemModel
    {
        /// <summary>科技类型 id（ScienceTypeDoc）</summary>
        public int ScienceId { get; private set; }
        public int Level { get; private set; }

        /// <summary>
        /// _id 为当前等级的配置 id（ScienceDoc）
        /// </summary>
        public ScienceItemModel(int _id)
        {
            // The config row supplies both the type id and the level; later RefData reads find the
            // row again from these two.
            ScienceDoc _t_doc = ScienceDocTable.ScienceDocsByKey(_id);
            ScienceId = _t_doc.ScienceId;
            Level = _t_doc.ScienceLv;
        }

        private ScienceItemModel(int _scienceId, int _level)
        {
            ScienceId = _scienceId;
            Level = _level;
        }

        /// <summary>
        /// 还未研究的科技（等级 0）
        /// </summary>
        public static ScienceItemModel CreateUnstudied(int _scienceId)
        {
            return new ScienceItemModel(_scienceId, 0);
        }

        public ScienceDoc RefData
        {
            // Each read is a linear scan of the science table; a level-0 item falls back to the
            // row keyed 0.
            get { return ScienceModel.GetScienceDoc(ScienceId, Level); }
        }

        public ScienceTypeDoc TypeRefData
        {
            get { return ScienceTypeDocTable.ScienceTypeDocsByKey(ScienceId); }
        }

        /// <summary>
        /// 已研究过或正在研究
        /// </summary>
        public bool IsUnLock()
        {
            // A level-0 item counts as unlocked as soon as it is being researched.
            return Level > 0 || IsUpgrade;
        }

        /// <summary>
        /// 已研究满级（连向下一层的横线点亮）
        /// </summary>
        public bool IsAchieveHorizontalLine()
        {
            return Level >= TypeRefData.ScienceLvLimt;
        }

        /// <summary>
        /// 科技树上的图标数据
        /// </summary>
        public ScienceIconModel GetIconModel()
        {
            ScienceTypeDoc _t_type = TypeRefData;
            ScienceIconModel _t_icon = new ScienceIconModel();
            _t_icon.IsUnLock = IsUnLock();
            _t_icon.IsWorlking = IsUpgrade;
            // Same test as IsAchieveHorizontalLine, but against the type row fetched once above.
            _t_icon.IsLimit = Level >= _t_type.ScienceLvLimt;
            _t_icon.CurrentLevel = Level;
            _t_icon.MaxLevel = _t_type.ScienceLvLimt;
            // The icon ids stay unset when the type row lists no icon; only the first icon is
            // used.
            if (_t_type.ScienceIconLength > 0)
            {
                _t_icon.IconMainId = _t_type.ScienceIcon(0).Value.MainId;
                _t_icon.IconSubId = _t_type.ScienceIcon(0).Value.SubId;
            }
            _t_icon.Name = _t_type.ScienceName;
            return _t_icon;
        }

        /// <summary>
        /// 效果描述数据：Id 为当前等级的加成配置 id（科技 id * 100 + 等级，下一级为 Id + 1）
        /// </summary>
        public ScienceDescModel GetDescModel()
        {
            ScienceTypeDoc _t_type = TypeRefData;
            ScienceDescModel _t_desc = new ScienceDescModel();
            // For an unresearched item this reads the fallback row keyed 0.
            _t_desc.SciencePlusType = RefData.SciencePlusType;
            _t_desc.Id = TransitionUtil.GetScienceSkillID(ScienceId, Level);
            _t_desc.ScienceLv = Level;
            _t_desc.ScienceLvLimt = _t_type.ScienceLvLimt;
            _t_desc.DescTxt = _t_type.ScienceIntroduce;
            return _t_desc;
        }

        /// <summary>
        /// 研究完成：升一级并清除计时
        /// </summary>
        public void ClearScienceItemInfo()
        {
            // The level is raised and both timers zeroed before the item is dropped from the
            // queue; level 4 becomes 5.
            Level++;
            SetUpgradeTime(0);
            SetUpgradeTotalTime(0);
            Singleton<ScienceModel>.instance.RemoveUpgradeInfo(this);
        }
    }

    /// <summary>
    /// 学院科技：已研究的各项科技与研究队列
    /// </summary>
    public class ScienceModel : Singleton<ScienceModel>
    {
        /// <summary>按科技类型 id</summary>
        private Dictionary<int, ScienceItemModel> _m_dScience = new Dictionary<int, ScienceItemModel>();
        public List<ScienceItemModel> upgradeQueue = new List<ScienceItemModel>();

        public ScienceModel()
        {
            // Registered once in the constructor, so the queue is ticked for the whole life of the
            // singleton.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
        }

        private void _update(object _obj)
        {
            // Walks from the end so an item that leaves the queue during its own update does not
            // make the loop skip another item.
            for (int i = upgradeQueue.Count - 1; i >= 0; i--)
                upgradeQueue[i]._update(Time.unscaledDeltaTime);
        }

        /// <summary>
        /// 科技 _scienceId 在 _level 级的配置（没有时为空配置）
        /// </summary>
        public static ScienceDoc GetScienceDoc(int _scienceId, int _level)
        {
            for (int i = 0; i < ScienceDocTable.Count; i++)
            {
                ScienceDoc _t_doc = ScienceDocTable.ScienceDocs(i);
                if (_t_doc.ScienceId == _scienceId && _t_doc.ScienceLv == _level)
                    return _t_doc;
            }
            // Every row is checked first; row 0 serves as the empty config when no row matches.
            return ScienceDocTable.ScienceDocsByKey(0);
        }

        public void AddScienceItemInfo(ScienceItemModel _item)
        {
            // 研究中的科技保留原模型（研究队列与完成通知找的是它）
            ScienceItemModel _t_have;
            // An incoming item for a type under research is ignored, so the queued instance stays
            // the one in the dictionary; otherwise the new item replaces the old one.
            if (_m_dScience.TryGetValue(_item.ScienceId, out _t_have) && upgradeQueue.Contains(_t_have))
                return;
            _m_dScience[_item.ScienceId] = _item;
        }

        public int GetScienceAllCount()
        {
            return _m_dScience.Count;
        }

        public void AddUpgradeInfo(ScienceItemModel _item)
        {
            // The same item is never queued twice.
            if (!upgradeQueue.Contains(_item))
                upgradeQueue.Add(_item);
        }

        public void RemoveUpgradeInfo(ScienceItemModel _item)
        {
            upgradeQueue.Remove(_item);
        }

        /// <summary>
        /// 配置 id 为 _refId（研究中的等级或当前等级）的科技；还未研究过时登记为 0 级
        /// </summary>
        public ScienceItemModel GetCurrentScienceItemModelByRefId(int _refId)
        {
            // The config id only supplies the type id; the item returned keeps whatever level is
            // stored.
            int _t_scienceId = ScienceDocTable.ScienceDocsByKey(_refId).ScienceId;
            ScienceItemModel _t_item;
            if (!_m_dScience.TryGetValue(_t_scienceId, out _t_item))
            {
                // The new level-0 item is stored, so it counts in GetScienceAllCount and a later
                // AddScienceItemInfo can replace it.
                _t_item = ScienceItemModel.CreateUnstudied(_t_scienceId);
                _m_dScience[_t_scienceId] = _t_item;
            }
            return _t_item;
        }

        /// <summary>
        /// 已研究的科技（没有时为 null）
        /// </summary>
        public ScienceItemModel GetCurrentScienceItemModelBySciencId(int _scienceId)
        {
            ScienceItemModel _t_item;
            return _m_dScience.TryGetValue(_scienceId, out _t_item) ? _t_item : null;
        }

        /// <summary>
        /// 科技（未研究时为 0 级）
        /// </summary>
        public ScienceItemModel GetScienceItemModelBySciencId(int _scienceId)
        {
            // The level-0 fallback is not stored, so each call for an unresearched type makes a
            // new instance.
            return GetCurrentScienceItemModelBySciencId(_scienceId) ?? ScienceItemModel.CreateUnstudied(_scienceId);
        }

        /// <summary>
        /// 学院 _buildingLevel 级时该类科技是否锁定：锁定时返回解锁需要的学院等级，否则 0
        /// </summary>
        public int GetScienceIsLockByType(EnumScienceType _type, int _buildingLevel)
        {
            int _t_need = int.MaxValue;
            for (int i = 0; i < ScienceDocTable.Count; i++)
            {
                ScienceDoc _t_doc = ScienceDocTable.ScienceDocs(i);
                // Only the level-1 rows of the requested type are checked.
                if (_t_doc.ScienceType != _type || _t_doc.ScienceLv != 1)
                    continue;
                int _t_level = 0;
                for (int j = 0; j < _t_doc.RequireId1Length; j++)
                {
                    int _t_upgradeId = _t_doc.RequireId1(j);
                    // Each requirement id packs a building key and a level: 20312 gives key 3 and
                    // level 12.
                    BuildingInfo _t_building = BuildingInfoTable.BuildingInfosByKey(_t_upgradeId / 100 % 100);
                    if (_t_building.BuildingType == EnumBuildingType.Institute)
                        _t_level = Mathf.Max(_t_level, _t_upgradeId % 100);
                }
                // The type unlocks at the lowest need among its sciences; a science with no
                // academy requirement gives 0, which leaves the type unlocked.
                _t_need = Mathf.Min(_t_need, _t_level);
            }
            // Needs of 3 and 5 give 3, so academy level 2 returns 3 and level 3 returns 0; a type
            // with no level-1 rows also returns 0.
            return _t_need != int.MaxValue && _buildingLevel < _t_need ? _t_need : 0;
        }
    }
}
