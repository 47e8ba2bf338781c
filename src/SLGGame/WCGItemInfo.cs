/*
 * Pairs an item table row with a count, filled from an id, an explicit count, a server message, an
 * equipment record or a reward. EquipmentInfo adds a server id, a level, an owner and attributes
 * computed from the equipment table. RewardBox is a small record of a reward id, a condition and a
 * state.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame;
using SLGGame.RefData;
namespace SLGGame
{
    public class ItemInfo
    {
        public RefData.Item itemRef;
        public int count;

        public ItemInfo()
        {

        }

        public ItemInfo(int _refItemId)
        {
            itemRef = RefData.ItemTable.ItemsByKey(_refItemId);
            // Count is read from ItemMgr at construction, so it is a snapshot that does not follow
            // later inventory changes.
            count = Singleton<ItemMgr>.instance.GetItemCount(_refItemId);
        }

        public ItemInfo(int _refItemId, int _count)
        {
            itemRef = RefData.ItemTable.ItemsByKey(_refItemId);
            count = _count;
        }

        public ItemInfo(RefData.Item _itemRef, int _count)
        {
            itemRef = _itemRef;
            count = _count;
        }

        /// <summary>
        /// 设置道具信息
        /// </summary>
        public void SetData(int _refItemId, int _count)
        {
            itemRef = RefData.ItemTable.ItemsByKey(_refItemId);
            count = _count;
        }

        /// <summary>
        /// 设置道具信息（默认重新刷新前背包中已有的道具数量）
        /// </summary>
        public void SetData(int _refItemId)
        {
            itemRef = RefData.ItemTable.ItemsByKey(_refItemId);
            count = Singleton<ItemMgr>.instance.GetItemCount(_refItemId);
        }

        /// <summary>
        /// 设置道具信息
        /// </summary>
        public void SetData(GC2GS.GC2GS_ItemInfo _data)
        {
            itemRef = RefData.ItemTable.ItemsByKey(_data.getItemId());
            count = _data.getQuanity();
        }
        /// <summary>
        /// 设置道具信息
        /// </summary>
        public void SetData(EquipmentInfo _data)
        {
            // An equipment entry always counts as a single item.
            itemRef = RefData.ItemTable.ItemsByKey(_data.refID);
            count = 1;
        }
        //设置道具信息
        public void SetData(ItemReward _data)
        {
            itemRef = _data.itemRef;
            count = _data.count;
        }
    }

    public class EquipmentInfo : ItemInfo
    {
        public long sid = 0;
        public int refID = 0;
        public int level = 0;
        public int ownerCardId = 0;
        public RefData.EquipInfo equipInfoRef;
        public Dictionary<RefData.EnumAttribute, float> attrDic = new Dictionary<RefData.EnumAttribute, float>(EnumComparerUtil.enumAttribute);

        public EquipmentInfo()
        {

        }

        /// <summary>
        /// Sets only the table data and the count; sid, level, ownerCardId and attrDic keep their
        /// previous values.
        /// </summary>
        public void SetData(int _refId, int _count)
        {
            refID = _refId;
            itemRef = RefData.ItemTable.ItemsByKey(refID);
            equipInfoRef = RefData.EquipInfoTable.EquipInfosByKey(refID);
            count = _count;
        }

        public void SetData(GC2GS.GC2GS_EquipInfo _data)
        {
            sid = _data.getEquipSid();
            refID = _data.getRefId();
            itemRef = RefData.ItemTable.ItemsByKey(refID);
            count = 1;
            equipInfoRef = RefData.EquipInfoTable.EquipInfosByKey(refID);
            ownerCardId = _data.getOwnerActorId();
            // Equip reads its strengthen level and Artifact its star level; other types keep the
            // current level. GetAttr runs afterwards, so the attributes use the level just set.
            if (equipInfoRef.EquipType == RefData.EnumItemType.Equip)
            {
                level = _data.getStrengthenLv();
            }
            else if (equipInfoRef.EquipType == RefData.EnumItemType.Artifact)
            {
                level = _data.getStarLv();
            }
            attrDic = GetAttr();
        }

        /// <summary>
        /// 获取属性（通过对比表格）
        /// </summary>
        public Dictionary<RefData.EnumAttribute, float> GetAttr()
        {
            // Each attribute is base + up × level, e.g. base 100, up 5 and level 3 give 115. The
            // dictionary is cleared and refilled in place, so the returned reference is attrDic
            // itself; Add throws if a table row lists the same attribute type twice.
            attrDic.Clear();
            for (int i = 0, imax = equipInfoRef.BaseValueLength; i < imax; i++)
            {
                float tempAttr = equipInfoRef.BaseValue(i).Value.Value + equipInfoRef.UpValue(i).Value.Value * level;
                attrDic.Add(equipInfoRef.BaseValue(i).Value.Type, tempAttr);
            }
            return attrDic;
        }

        public static bool PredicateConsume(EquipmentInfo _info)
        {
            // True when the equipment is worn by a card or has a level above zero.
            return _info.ownerCardId > 0 || _info.level > 0;
        }

        /// <summary>
        /// Lets an EquipmentInfo be used wherever an ItemReward is expected, building a new
        /// ItemReward on each conversion.
        /// </summary>
        public static implicit operator ItemReward(EquipmentInfo _info)
        {
            return new ItemReward(_info);
        }
    }
    public class RewardBox
    {
        public int rewardId = 0;
        public int condition = 0;
        public RewardBoxState state = RewardBoxState.UNLOCK;
    }
}
