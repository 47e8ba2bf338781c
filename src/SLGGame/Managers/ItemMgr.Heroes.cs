using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 装备与武将卡：服务器的装备列表与装备更新（每件装备一个 sid），背包里的武将卡、武将碎片
    /// </summary>
    public partial class ItemMgr
    {
        /// <summary>玩家的装备（含宝物），按装备 sid</summary>
        public Dictionary<long, EquipmentInfo> equipList = new Dictionary<long, EquipmentInfo>();

        /// <summary>
        /// 装备列表：整表替换
        /// </summary>
        public void OnGetEquipList(List<GC2GS_EquipInfo> _list)
        {
            equipList.Clear();
            for (int i = 0; i < _list.Count; i++)
                RefreshEquip(_list[i]);
        }

        /// <summary>
        /// 一件装备的信息更新；没有的装备加入
        /// </summary>
        public void RefreshEquip(GC2GS_EquipInfo _info)
        {
            EquipmentInfo _t_equip;
            if (!equipList.TryGetValue(_info.getEquipSid(), out _t_equip))
            {
                _t_equip = new EquipmentInfo();
                equipList[_info.getEquipSid()] = _t_equip;
            }
            _t_equip.SetData(_info);
        }

        /// <summary>
        /// 背包里的装备（不含宝物）；_onlyFree 时只取没有穿在武将身上的
        /// </summary>
        public List<ItemReward> GetEquipList(bool _onlyFree)
        {
            List<ItemReward> _t_list = new List<ItemReward>();
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                if (_t_equip.itemRef.ItemType != EnumItemType.Equip)
                    continue;
                if (_onlyFree && _t_equip.ownerCardId > 0)
                    continue;
                _t_list.Add(new ItemReward(_t_equip));
            }
            return _t_list;
        }

        /// <summary>
        /// 某种装备（表 id）的所有实例
        /// </summary>
        public List<EquipmentInfo> GetEquipListByRefId(int _refId)
        {
            List<EquipmentInfo> _t_list = new List<EquipmentInfo>();
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                if (_t_equip.refID == _refId)
                    _t_list.Add(_t_equip);
            }
            return _t_list;
        }

        /// <summary>
        /// 背包里的武将卡（图鉴）
        /// </summary>
        public List<ItemReward> GetAllHeroCardList()
        {
            return GetBackpackItemList(EnumItemType.HeroCard);
        }

        /// <summary>
        /// 背包里的武将碎片
        /// </summary>
        public List<ItemReward> GetAllHeroChipList()
        {
            return GetBackpackItemList(EnumItemType.HeroCardShard);
        }

        /// <summary>
        /// 碎片已够合成、还没有拥有的武将（武将 id）
        /// </summary>
        public List<int> canMergeHeroList
        {
            get
            {
                List<int> _t_list = new List<int>();
                for (int i = 0; i < HeroCardShardTable.Count; i++)
                {
                    HeroCardShard _t_shard = HeroCardShardTable.HeroCardShards(i);
                    if (HeroModule.BizHero.IsHaveHero(_t_shard.CardId))
                        continue;
                    if (GetItemCount(_t_shard.Id) >= _t_shard.NeedShard)
                        _t_list.Add(_t_shard.CardId);
                }
                return _t_list;
            }
        }

        /// <summary>
        /// 背包里有这个符文
        /// </summary>
        public bool IsEnoughRune(int _runeId)
        {
            return GetItemCount(_runeId) > 0;
        }
    }
}
