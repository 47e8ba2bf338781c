/*
 * Tracks astrology skills by PassiveType, along with their research countdowns. Items store a type
 * and a level rather than a config id, and RefData finds the matching config by scanning the table
 * for that pair. The model ticks its research queue on every UPDATE message. LevelUp raises the
 * level and takes the item out of the queue. AddScienceItemInfo will not replace an item that is
 * being researched, so the queued object stays the one being ticked and levelled.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 星相台的一项占星术：按被动效果类型（PassiveType，即 AstrologyTypeDoc 的 id）区分，RefData 为当前等级的配置
    /// </summary>
    public class AstrologyItemModel : UpgradeItemModel
    {
        /// <summary>占星术类型（AstrologyTypeDoc 的 id）</summary>
        public int PassiveType { get; private set; }
        public int Level { get; private set; }

        /// <summary>
        /// _id 为当前等级的配置 id（AstrologyDoc）
        /// </summary>
        public AstrologyItemModel(int _id)
        {
            // Type and level are read from the config row once; later changes go through Level
            // alone.
            AstrologyDoc _t_doc = AstrologyDocTable.AstrologyDocsByKey(_id);
            PassiveType = _t_doc.PassiveType;
            Level = _t_doc.SkillLv;
        }

        private AstrologyItemModel(int _passiveType, int _level)
        {
            PassiveType = _passiveType;
            Level = _level;
        }

        /// <summary>
        /// The level-0 item is not registered in AstrologyModel by this call.
        /// </summary>
        public static AstrologyItemModel CreateUnlearned(int _passiveType)
        {
            return new AstrologyItemModel(_passiveType, 0);
        }

        public AstrologyDoc RefData
        {
            // Each access scans the whole table through GetAstrologyDoc.
            get { return AstrologyModel.GetAstrologyDoc(PassiveType, Level); }
        }

        public AstrologyTypeDoc TypeRefData
        {
            get { return AstrologyTypeDocTable.AstrologyTypeDocsByKey(PassiveType); }
        }

        /// <summary>
        /// 已学会或正在研究
        /// </summary>
        public bool IsUnLock()
        {
            // An unlearned skill counts as unlocked while its first level is being researched.
            return Level > 0 || IsUpgrade;
        }

        /// <summary>
        /// 已学满（连向下一层的横线点亮）
        /// </summary>
        public bool IsAchieveHorizontalLine()
        {
            return Level >= TypeRefData.SkillLvMax;
        }

        public ScienceIconModel GetIconModel()
        {
            AstrologyTypeDoc _t_type = TypeRefData;
            ScienceIconModel _t_icon = new ScienceIconModel();
            _t_icon.IsUnLock = IsUnLock();
            _t_icon.IsWorlking = IsUpgrade;
            // This is the same test as IsAchieveHorizontalLine.
            _t_icon.IsLimit = Level >= _t_type.SkillLvMax;
            _t_icon.CurrentLevel = Level;
            _t_icon.MaxLevel = _t_type.SkillLvMax;
            // Only the first icon entry is used. With no entries, the icon ids keep their
            // defaults.
            if (_t_type.AstrologyIconLength > 0)
            {
                _t_icon.IconMainId = _t_type.AstrologyIcon(0).Value.MainId;
                _t_icon.IconSubId = _t_type.AstrologyIcon(0).Value.SubId;
            }
            _t_icon.Name = _t_type.AstrologyName;
            return _t_icon;
        }

        public void LevelUp()
        {
            // The level rises by exactly one per completed research.
            Level++;
            SetUpgradeTime(0);
            SetUpgradeTotalTime(0);
            Singleton<AstrologyModel>.instance.RemoveUpgradeInfo(this);
        }
    }

    /// <summary>
    /// 星相台：已学的占星术与研究队列
    /// </summary>
    public class AstrologyModel : Singleton<AstrologyModel>
    {
        private Dictionary<int, AstrologyItemModel> _m_dAstrology = new Dictionary<int, AstrologyItemModel>();
        public List<AstrologyItemModel> upgradeQueue = new List<AstrologyItemModel>();

        public AstrologyModel()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
        }

        private void _update(object _obj)
        {
            // The queue is walked backwards, so an item that leaves the queue during its own tick
            // does not cause the next one to be skipped.
            for (int i = upgradeQueue.Count - 1; i >= 0; i--)
                upgradeQueue[i]._update(Time.unscaledDeltaTime);
        }

        public static AstrologyDoc GetAstrologyDoc(int _passiveType, int _level)
        {
            // This is a linear search over every row for the matching type and level pair.
            for (int i = 0; i < AstrologyDocTable.Count; i++)
            {
                AstrologyDoc _t_doc = AstrologyDocTable.AstrologyDocs(i);
                if (_t_doc.PassiveType == _passiveType && _t_doc.SkillLv == _level)
                    return _t_doc;
            }
            // With no matching pair, for example level 0 of a skill, the row keyed 0 is returned.
            return AstrologyDocTable.AstrologyDocsByKey(0);
        }

        public void AddScienceItemInfo(AstrologyItemModel _item)
        {
            // 研究中的占星术保留原模型（研究队列与完成通知找的是它）
            AstrologyItemModel _t_have;
            // Example: if type 3 is being researched at level 2, a server refresh carrying type 3
            // level 2 is ignored, so the queued object keeps receiving the tick and LevelUp.
            if (_m_dAstrology.TryGetValue(_item.PassiveType, out _t_have) && upgradeQueue.Contains(_t_have))
                return;
            _m_dAstrology[_item.PassiveType] = _item;
        }

        public void AddUpgradeInfo(AstrologyItemModel _item)
        {
            if (!upgradeQueue.Contains(_item))
                upgradeQueue.Add(_item);
        }

        public void RemoveUpgradeInfo(AstrologyItemModel _item)
        {
            upgradeQueue.Remove(_item);
        }

        /// <summary>
        /// 占星术（未学时为 0 级）
        /// </summary>
        public AstrologyItemModel GetAstrologyItemModelBySciencId(int _passiveType)
        {
            AstrologyItemModel _t_item;
            // The unlearned fallback here is a new object each call and is not stored.
            return _m_dAstrology.TryGetValue(_passiveType, out _t_item) ? _t_item : AstrologyItemModel.CreateUnlearned(_passiveType);
        }

        /// <summary>
        /// 配置 id 为 _refId（研究中的等级或当前等级）的占星术；还未学过时登记为 0 级
        /// </summary>
        public AstrologyItemModel GetCurrentScienceItemModelByRefId(int _refId)
        {
            int _t_type = AstrologyDocTable.AstrologyDocsByKey(_refId).PassiveType;
            AstrologyItemModel _t_item;
            if (!_m_dAstrology.TryGetValue(_t_type, out _t_item))
            {
                // Unlike the lookup above, this stores the new level-0 item, so later calls and
                // the research queue share the same object.
                _t_item = AstrologyItemModel.CreateUnlearned(_t_type);
                _m_dAstrology[_t_type] = _t_item;
            }
            return _t_item;
        }

        /// <summary>
        /// 是否已学会任何占星术
        /// </summary>
        public bool GetExistBattleSkill()
        {
            foreach (AstrologyItemModel _t_item in _m_dAstrology.Values)
            {
                // Items at level 0 that are only under research do not count.
                if (_t_item.Level > 0)
                    return true;
            }
            return false;
        }
    }
}
