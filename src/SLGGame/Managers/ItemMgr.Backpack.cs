/*
 * Extends ItemMgr with backpack queries over its itemList: filtering out item types that have
 * their own pages, collecting speed-up items for a timer, counting how many merges a shard stack
 * allows, and formatting have/need counts with color markup. The forging end time and timer
 * message declared here are shared state read by the forge helpers. Color choices come from two
 * lookup arrays indexed by small integer codes, and out-of-range codes fall back to a default.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 背包的分组（特殊道具、加速道具）、碎片合成判断、数量文字，宝物锻造的计时
    /// </summary>
    public partial class ItemMgr
    {
        /// <summary>宝物锻造结束的时刻（客户端时间）</summary>
        public DateTime ArtifactForgingTime;

        /// <summary>宝物锻造的计时信息（服务器的计时通知），没有锻造时为空</summary>
        public GC2GS_TimerInfo artifactTimerInfo;

        /// <summary>够的时候的颜色：0 不加颜色</summary>
        private static readonly string[] _g_sEnoughColors = { null, DmConstant.DmColorStringGreen, DmConstant.DmColorStringWhite, DmConstant.DmColorStringYellow };
        /// <summary>不够时的颜色：0 红色</summary>
        private static readonly string[] _g_sLackColors = { DmConstant.DmColorStringRed, DmConstant.DmColorStringGray, DmConstant.DmColorStringOrange };

        /// <summary>
        /// 背包里没有单独分页的道具（全部页的第一组）：不是资源包、加速、增益、礼包，也不是装备、宝物、碎片、武将卡、符文
        /// </summary>
        public List<ItemReward> GetSpecialItemList()
        {
            List<ItemReward> _t_list = new List<ItemReward>();
            foreach (ItemInfo _t_info in itemList.Values)
            {
                // Items flagged as hidden never appear, whatever their type.
                if (!_t_info.itemRef.ShowInBag)
                    continue;
                // Listed types skip the item; every other type falls through to the add below.
                switch (_t_info.itemRef.ItemType)
                {
                    case EnumItemType.ResBundle:
                    case EnumItemType.SpeedUp:
                    case EnumItemType.BuffEffect:
                    case EnumItemType.GiftBundle:
                    case EnumItemType.Equip:
                    case EnumItemType.EquipChip:
                    case EnumItemType.Artifact:
                    case EnumItemType.Hero:
                    case EnumItemType.HeroCard:
                    case EnumItemType.HeroCardShard:
                    case EnumItemType.Rune:
                        continue;
                }
                _t_list.Add(new ItemReward(_t_info));
            }
            return _t_list;
        }

        /// <summary>
        /// 背包里能用在这个计时上的加速道具：通用的（_generalType）与这类计时专用的（_type）
        /// </summary>
        public List<ItemInfo> GetSpeedUpItemList(EnumSpeedUpType _generalType, EnumSpeedUpType _type)
        {
            List<ItemInfo> _t_list = new List<ItemInfo>();
            foreach (ItemInfo _t_info in itemList.Values)
            {
                // Zero-count stacks are skipped so the list only offers usable items.
                if (_t_info.itemRef.ItemType != EnumItemType.SpeedUp || _t_info.count <= 0)
                    continue;
                // Speed-up items without a SpeedUpTable row are skipped rather than looked up.
                if (!SpeedUpTable.ContainsKey(_t_info.itemRef.Id))
                    continue;
                EnumSpeedUpType _t_speedType = SpeedUpTable.SpeedUpsByKey(_t_info.itemRef.Id).SpeedUpType;
                if (_t_speedType == _generalType || _t_speedType == _type)
                    _t_list.Add(_t_info);
            }
            return _t_list;
        }

        /// <summary>
        /// 碎片能合成几次（装备碎片按 ChipCount，武将碎片按 NeedShard）；不是碎片为 0
        /// </summary>
        public int GetCanMergeNum(ItemReward _item)
        {
            if (null == _item)
                return 0;
            // Both overloads reduce their argument to type, table id and count, so the same
            // division serves rewards and backpack items.
            return _getMergeNum(_item.itemType, _item.refId, _item.count);
        }

        public int GetCanMergeNum(ItemInfo _item)
        {
            if (null == _item)
                return 0;
            return _getMergeNum(_item.itemRef.ItemType, _item.itemRef.Id, _item.count);
        }

        /// <summary>
        /// 碎片够合成一个
        /// </summary>
        public bool GetCanMerge(ItemReward _item)
        {
            return GetCanMergeNum(_item) > 0;
        }

        public bool GetCanMerge(ItemInfo _item)
        {
            return GetCanMergeNum(_item) > 0;
        }

        private int _getMergeNum(EnumItemType _type, int _refId, int _count)
        {
            int _t_need = 0;
            if (_type == EnumItemType.EquipChip)
            {
                _t_need = EquipChipTable.EquipChipsByKey(_refId).ChipCount;
            }
            else if (_type == EnumItemType.HeroCardShard)
            {
                // Shard ids without a table row leave the requirement at 0.
                if (HeroCardShardTable.ContainsKey(_refId))
                    _t_need = HeroCardShardTable.HeroCardShardsByKey(_refId).NeedShard;
            }
            // A non-positive requirement, including every non-shard type, yields 0 and also keeps
            // the division below from dividing by zero.
            if (_t_need <= 0)
                return 0;
            // Integer division floors: 25 shards needing 10 each give 2 merges.
            return _count / _t_need;
        }

        /// <summary>
        /// "现有/需要"，不够时标红
        /// </summary>
        public string GetBasicStringItemCount(int _have, int _need)
        {
            return GetBasicNeedCount(_have, _need);
        }

        /// <summary>
        /// 只显示现有的数量，按够不够上色：_enoughColor 够时（0 不上色，1 绿，2 白，3 黄），
        /// _lackColor 不够时（0 红，1 灰，2 橙）；_unitType 数字写法（0 原数，1 K/M，2 K/M 带小数）
        /// </summary>
        public string GetBasicHaveCount(long _have, long _need, int _enoughColor, int _lackColor, int _unitType)
        {
            string _t_num;
            // Any unit code other than 1 or 2 prints the raw number.
            switch (_unitType)
            {
                case 1: _t_num = StringUtil.UintConversion(_have); break;
                case 2: _t_num = StringUtil.UintConversionReal(_have); break;
                default: _t_num = _have.ToString(); break;
            }

            string _t_color;
            // Having exactly the needed amount counts as enough; an out-of-range enough code gives
            // null, so the number stays plain.
            if (_have >= _need)
                _t_color = _enoughColor >= 0 && _enoughColor < _g_sEnoughColors.Length ? _g_sEnoughColors[_enoughColor] : null;
            else
                _t_color = _g_sLackColors[_lackColor >= 0 && _lackColor < _g_sLackColors.Length ? _lackColor : 0];

            // Covers the null color at index 0 as well as any empty entry.
            if (string.IsNullOrEmpty(_t_color))
                return _t_num;
            return StringUtil.StringBuild(_t_color, _t_num, DmConstant.DmColorEnd);
        }
    }
}
