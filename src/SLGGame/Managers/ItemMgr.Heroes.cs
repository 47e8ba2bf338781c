/*
 * Keeps the player's equipment in equipList keyed by server sid and answers equipment, artifact,
 * hero card and rune questions from it and from backpack counts. OnGetEquipList replaces the whole
 * dictionary and RefreshEquip updates or adds one entry, so every query reads whatever the last
 * server message left there. Equipment and artifacts are told apart by their table type, and an
 * item counts as worn when ownerCardId is positive. The Send_ methods only build and send
 * requests.
 */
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
            // Cleared first so equipment missing from the new list does not linger.
            equipList.Clear();
            // Each entry goes through RefreshEquip, which creates it anew since the dictionary is
            // now empty.
            for (int i = 0; i < _list.Count; i++)
                RefreshEquip(_list[i]);
        }

        /// <summary>
        /// 一件装备的信息更新；没有的装备加入
        /// </summary>
        public void RefreshEquip(GC2GS_EquipInfo _info)
        {
            EquipmentInfo _t_equip;
            // Existing entries are updated in place, so the same EquipmentInfo object receives the
            // new data.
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
                // Filters by itemRef type here, while the slot and artifact queries below filter
                // by equipInfoRef.EquipType.
                if (_t_equip.itemRef.ItemType != EnumItemType.Equip)
                    continue;
                // ownerCardId above 0 marks an item worn by a hero.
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
                // Compares refID, so every instance of the same equipment definition is returned.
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
                // Scans the whole shard table rather than the backpack, so definitions the player
                // holds none of are checked too and fail the count test.
                for (int i = 0; i < HeroCardShardTable.Count; i++)
                {
                    HeroCardShard _t_shard = HeroCardShardTable.HeroCardShards(i);
                    // Heroes already owned are skipped even when enough shards are held.
                    if (HeroModule.BizHero.IsHaveHero(_t_shard.CardId))
                        continue;
                    // The shard's own id is its item id in the backpack.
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
            // Any count above 0 is enough.
            return GetItemCount(_runeId) > 0;
        }
        #region 装备：列表
        /// <summary>
        /// 某部位的全部装备（含穿在武将身上的）
        /// </summary>
        public List<EquipmentInfo> GetAssignEquipSlotListWithWear(EnumEquipSlot _slot)
        {
            // Passing true keeps items worn by any hero alongside free ones.
            return _getEquipList(EnumItemType.Equip, _slot, true);
        }

        /// <summary>
        /// 某部位没有穿在武将身上的装备
        /// </summary>
        public List<EquipmentInfo> GetAssignEquipSlotListWithNoWear(EnumEquipSlot _slot)
        {
            return _getEquipList(EnumItemType.Equip, _slot, false);
        }

        /// <summary>
        /// 全部宝物（含穿在武将身上的）
        /// </summary>
        public List<EquipmentInfo> GetAssignArtifactListWithWear()
        {
            // A null slot disables the slot filter, so artifacts are matched by type alone.
            return _getEquipList(EnumItemType.Artifact, null, true);
        }

        /// <summary>
        /// 没有穿在武将身上的宝物
        /// </summary>
        public List<EquipmentInfo> GetAssignArtifactListWithNoWear()
        {
            return _getEquipList(EnumItemType.Artifact, null, false);
        }

        /// <summary>
        /// 穿在武将身上的宝物
        /// </summary>
        public List<EquipmentInfo> GetWearedArtifactList()
        {
            List<EquipmentInfo> _t_list = new List<EquipmentInfo>();
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                // Unlike _getEquipList, keeps only worn artifacts.
                if (_t_equip.equipInfoRef.EquipType == EnumItemType.Artifact && _t_equip.ownerCardId > 0)
                    _t_list.Add(_t_equip);
            }
            return _t_list;
        }

        private List<EquipmentInfo> _getEquipList(EnumItemType _type, EnumEquipSlot? _slot, bool _withWear)
        {
            List<EquipmentInfo> _t_list = new List<EquipmentInfo>();
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                if (_t_equip.equipInfoRef.EquipType != _type)
                    continue;
                // HasValue separates a slot filter from the artifact queries that pass null.
                if (_slot.HasValue && _t_equip.equipInfoRef.Slot != _slot.Value)
                    continue;
                // With _withWear false worn items are dropped; with true, worn and free items are
                // both kept.
                if (!_withWear && _t_equip.ownerCardId > 0)
                    continue;
                _t_list.Add(_t_equip);
            }
            return _t_list;
        }

        /// <summary>
        /// 武将某部位穿着的装备；没有时为 null
        /// </summary>
        public EquipmentInfo GetHeroEquipSlot(int _cardId, EnumEquipSlot _slot)
        {
            // Returns the first match found in dictionary enumeration order.
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                // Both type and slot must match, so an artifact never answers a slot query.
                if (_t_equip.ownerCardId == _cardId && _t_equip.equipInfoRef.EquipType == EnumItemType.Equip
                    && _t_equip.equipInfoRef.Slot == _slot)
                    return _t_equip;
            }
            return null;
        }

        /// <summary>
        /// 武将穿着的宝物；没有时为 null
        /// </summary>
        public EquipmentInfo GetHeroEquipArtifact(int _cardId)
        {
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                if (_t_equip.ownerCardId == _cardId && _t_equip.equipInfoRef.EquipType == EnumItemType.Artifact)
                    return _t_equip;
            }
            return null;
        }
        #endregion

        #region 装备：排序与比较
        /// <summary>
        /// 装备列表排序：_cardId 武将穿着的在最前，其次没人穿的，再次别的武将穿着的；
        /// 同一组里品质高的在前，再按等级、表 id 从高到低
        /// </summary>
        public static void SortList(int _cardId, ref List<EquipmentInfo> _list)
        {
            _list.Sort((a, b) =>
            {
                // Wear group decides first: with _cardId 7, items on hero 7 rank 0, free items 1,
                // items on hero 3 rank 2, and lower ranks come first.
                int _t_res = _wearOrder(a, _cardId).CompareTo(_wearOrder(b, _cardId));
                if (_t_res != 0)
                    return _t_res;
                // Ties within a wear group fall to ComparerEquipInfo with the pair swapped.
                _t_res = ComparerEquipInfo(b, a);
                if (_t_res != 0)
                    return _t_res;
                // The last tie-break puts the larger refID first, since b is compared against a.
                return b.refID.CompareTo(a.refID);
            });
        }

        private static int _wearOrder(EquipmentInfo _info, int _cardId)
        {
            // A _cardId of 0 or less gives no item rank 0, so only free versus worn matters.
            if (_cardId > 0 && _info.ownerCardId == _cardId)
                return 0;
            return _info.ownerCardId > 0 ? 2 : 1;
        }

        /// <summary>
        /// 两件装备比较：_other 比 _info 好（品质高，同品质等级高）为 1，一样为 0，差为 -1
        /// </summary>
        public static int ComparerEquipInfo(EquipmentInfo _info, EquipmentInfo _other)
        {
            // Quality is compared as int; level decides only when qualities are equal.
            int _t_res = ((int)_other.itemRef.Quality).CompareTo((int)_info.itemRef.Quality);
            if (_t_res == 0)
                _t_res = _other.level.CompareTo(_info.level);
            return _t_res;
        }

        /// <summary>
        /// 属性变化：每种属性之后的值减之前的值（没有的按 0）
        /// </summary>
        public Dictionary<EnumAttribute, float> GetAttrComparisonDic(Dictionary<EnumAttribute, float> _beforeDic, Dictionary<EnumAttribute, float> _afterDic)
        {
            // Uses the shared attribute comparer for the enum keys.
            Dictionary<EnumAttribute, float> _t_dic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
            if (_afterDic != null)
            {
                // After values are copied first so the before loop can subtract from them.
                foreach (KeyValuePair<EnumAttribute, float> _t_attr in _afterDic)
                    _t_dic[_t_attr.Key] = _t_attr.Value;
            }
            if (_beforeDic != null)
            {
                foreach (KeyValuePair<EnumAttribute, float> _t_attr in _beforeDic)
                {
                    float _t_after;
                    // A key missing from after leaves _t_after at 0: before {Atk 10} and after
                    // {Atk 15, Def 5} give Atk 5 and Def 5, and an attribute only in before
                    // becomes negative.
                    _t_dic.TryGetValue(_t_attr.Key, out _t_after);
                    _t_dic[_t_attr.Key] = _t_after - _t_attr.Value;
                }
            }
            return _t_dic;
        }
        #endregion

        #region 装备：强化
        /// <summary>
        /// 把装备强化到 _level 级的配置；_isMax：这一级已超出该品质的强化表（不能再用金币强化）
        /// </summary>
        public EquipUp GetEquipUpByLevel(EquipmentInfo _info, int _level, out bool _isMax)
        {
            // Builds the upgrade id from the item's quality and the requested level.
            int _t_id = TransitionUtil.GetEquipUpID(_info.itemRef.Quality, _level);
            _isMax = !EquipUpTable.ContainsKey(_t_id);
            if (_isMax)
                return EquipUpTable.EquipUpsByKey(TransitionUtil.GetEquipUpID(_info.itemRef.Quality, _info.level));
            return EquipUpTable.EquipUpsByKey(_t_id);
        }

        /// <summary>
        /// 穿装备（_sids 里每个部位一件）
        /// </summary>
        public void Send_GCWriter_014_001_EquipPutOn(int _cardId, List<long> _sids)
        {
            // Only sends the request; nothing in equipList changes here.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_001_EquipPutOn.make_014_001_EquipPutOn(_cardId, _sids));
        }

        /// <summary>
        /// 卸下装备
        /// </summary>
        public void Send_GCWriter_014_002_EquipTakeOff(List<long> _sids)
        {
            // All listed sids go out in a single request.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_002_EquipTakeOff.make_014_002_EquipTakeOff(_sids));
        }

        /// <summary>
        /// 强化一级
        /// </summary>
        public void Send_GCWriter_014_003_EquipStrengthen(long _sid)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_003_EquipStrengthen.make_014_003_EquipStrengthen(_sid));
        }

        /// <summary>
        /// 自动强化（金币够几级强化几级）
        /// </summary>
        public void Send_GCWriter_014_007_EquipAutoStrengthen(long _sid)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_007_EquipAutoStrengthen.make_014_007_EquipAutoStrengthen(_sid));
        }

        /// <summary>
        /// 武将身上的装备一键强化
        /// </summary>
        public void Send_GCWriter_014_016_EquipOneKeyStrengthen(int _cardId)
        {
            // Takes a hero card id, not an equipment sid.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_016_EquipOneKeyStrengthen.make_014_016_EquipOneKeyStrengthen(_cardId));
        }
        #endregion

        #region 宝物技能
        /// <summary>
        /// 宝物技能解锁的星级：技能表（每星级一项）里第一项有技能的下标；没有配置技能为 -1
        /// </summary>
        public int GetArtifactSkillLevel(EquipInfo _equipRef)
        {
            // Returns the index of the first positive skill id, the same star GetEquipSkillDesc
            // falls back to.
            for (int i = 0; i < _equipRef.SkillIDLength; i++)
            {
                if (_equipRef.SkillID(i) > 0)
                    return i;
            }
            return -1;
        }

        #endregion

        #region 符文
        /// <summary>
        /// 金币够买这个符文（道具的金币价格）
        /// </summary>
        public bool IsEnoughRuneGold(int _runeId)
        {
            // Reads Price from the item row of the rune id itself.
            return Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, ItemTable.ItemsByKey(_runeId).Price);
        }

        /// <summary>
        /// 武将当前符文阶还缺的符文里，有可获得途径（道具配置了产出）的
        /// </summary>
        public bool HasGetRunePath(int _heroId)
        {
            // Unknown heroes have no path.
            HeroModule.DataHero _t_hero = HeroModule.BizHero.GetDataHero(_heroId);
            if (_t_hero == null)
                return false;
            // 符文阶的配置 id：RoleType * 100 + 阶 + 1（同 TutorialCommonDealer 的 EXIST_HERO_RUNE）
            HeroRuneStage _t_stage = HeroRuneStageTable.HeroRuneStagesByKey((int)_t_hero.RoleType * 100 + _t_hero.RundStage + 1);
            for (int i = 0; i < _t_stage.RankTalListLength; i++)
            {
                int _t_runeId = _t_stage.RankTalList(i);
                // Empty slots (id 0) and runes already in the backpack are skipped.
                if (_t_runeId == 0 || IsEnoughRune(_t_runeId))
                    continue;
                bool _t_worn = false;
                // Runes the hero already wears are also skipped, since they are not missing.
                for (int j = 0; j < _t_hero.RuneInfoList.Count; j++)
                {
                    if (_t_hero.RuneInfoList[j].getItemId() == _t_runeId)
                        _t_worn = true;
                }
                // A rune counts as obtainable when its item row lists at least one produce id.
                if (!_t_worn && ItemTable.ItemsByKey(_t_runeId).ProduceIdListLength > 0)
                    return true;
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// GetEquipUpByLevel 的 ref 形式（装备信息界面以 ref 传入是否满级）
    /// </summary>
    public static class ItemMgrEquipUpExtension
    {
        /// <summary>
        /// Same lookup as the instance method; a ref argument selects this overload, and the flag
        /// is overwritten with the out result.
        /// </summary>
        public static EquipUp GetEquipUpByLevel(this ItemMgr _mgr, EquipmentInfo _info, int _level, ref bool _isMax)
        {
            return _mgr.GetEquipUpByLevel(_info, _level, out _isMax);
        }
    }
}
