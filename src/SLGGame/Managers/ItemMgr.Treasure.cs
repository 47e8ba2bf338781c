/*
 * Builds the treasure page of the bag from the equipment list. It walks every EquipmentInfo in
 * equipList and keeps only Artifact items. When _onlyFree is set, it also skips items already worn
 * by a hero (ownerCardId above 0). Each item it keeps is wrapped in a new ItemReward.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 背包的宝物页：装备列表里的宝物
    /// </summary>
    public partial class ItemMgr
    {
        /// <summary>
        /// 背包里的宝物；_onlyFree 时只取没有穿在武将身上的
        /// </summary>
        public List<ItemReward> GetTreasureList(bool _onlyFree)
        {
            List<ItemReward> _t_list = new List<ItemReward>();
            foreach (EquipmentInfo _t_equip in equipList.Values)
            {
                if (_t_equip.itemRef.ItemType != EnumItemType.Artifact)
                    continue;
                if (_onlyFree && _t_equip.ownerCardId > 0)
                    continue;
                _t_list.Add(new ItemReward(_t_equip));
            }
            return _t_list;
        }
    }
}
