/*
 * Holds the player's apparatus items and runs their upgrade countdowns. Each item stores only its
 * config id, so RefData is looked up on each access and changes once LevelUp swaps in the next
 * level's id. The model registers for the UPDATE message when the singleton is built and ticks
 * every queued item by unscaled frame time. AddUpgradeInfo puts an item in that queue, and LevelUp
 * takes it out through RemoveUpgradeInfo.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵器工厂的一件机关武备：每种（EnumAppType）一件，RefData 为当前等级的配置
    /// </summary>
    public class ApparatusItemModel : UpgradeItemModel
    {
        /// <summary>当前等级的配置 id（ArmyApparatus）</summary>
        public int Id { get; private set; }

        public ApparatusItemModel(int _id)
        {
            Id = _id;
        }

        public ArmyApparatus RefData
        {
            // The table is queried on every access; nothing is cached.
            get { return ArmyApparatusTable.ArmyApparatussByKey(Id); }
        }

        /// <summary>
        /// 升级完成：换成下一级的配置
        /// </summary>
        public void LevelUp(int _nextId)
        {
            Id = _nextId;
            SetUpgradeTime(0);
            SetUpgradeTotalTime(0);
            // Leaving the queue stops this item from being ticked again.
            Singleton<ApparatusModel>.instance.RemoveUpgradeInfo(this);
        }
    }

    /// <summary>
    /// 兵器工厂：拥有的机关武备与升级队列
    /// </summary>
    public partial class ApparatusModel : Singleton<ApparatusModel>
    {
        private List<ApparatusItemModel> _m_lApparatus = new List<ApparatusItemModel>();
        public List<ApparatusItemModel> upgradeQueue = new List<ApparatusItemModel>();

        public ApparatusModel()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
        }

        private void _update(object _obj)
        {
            // The queue is walked from the end, so removing the item at the current index during
            // the loop does not shift the items still to visit.
            for (int i = upgradeQueue.Count - 1; i >= 0; i--)
                upgradeQueue[i]._update(Time.unscaledDeltaTime);
        }

        public void AddApparatus(ApparatusItemModel _item)
        {
            // There is no duplicate check, so the lookups below return the first match.
            _m_lApparatus.Add(_item);
        }

        public ApparatusItemModel GetApparatusById(int _id)
        {
            for (int i = 0; i < _m_lApparatus.Count; i++)
            {
                if (_m_lApparatus[i].Id == _id)
                    return _m_lApparatus[i];
            }
            return null;
        }

        /// <summary>
        /// 某种武备（EnumAppType 的值）
        /// </summary>
        public ApparatusItemModel GetApparatusByType(int _appType)
        {
            for (int i = 0; i < _m_lApparatus.Count; i++)
            {
                // Each comparison reads RefData, which means one table lookup per item.
                if ((int)_m_lApparatus[i].RefData.AppType == _appType)
                    return _m_lApparatus[i];
            }
            return null;
        }

        public bool GetExistApparatus()
        {
            return _m_lApparatus.Count > 0;
        }

        public void AddUpgradeInfo(ApparatusItemModel _item)
        {
            // Each item is queued at most once.
            if (!upgradeQueue.Contains(_item))
                upgradeQueue.Add(_item);
        }

        public void RemoveUpgradeInfo(ApparatusItemModel _item)
        {
            upgradeQueue.Remove(_item);
        }
    }
}
