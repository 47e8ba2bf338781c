/*
 * Keeps the bag's item counts in itemList, keyed by item id, and answers count queries for panels
 * and shops. SetItemList applies server notices as absolute counts rather than deltas, then
 * broadcasts UPDATE_NOTICE. GetItemCount sends currency-type items to CurrencyMgr instead of the
 * bag, and IsEnough builds on it. The other methods turn bag contents, server reward lists or the
 * item table into ItemReward lists or item ids for display.
 */
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 背包道具：服务器的道具通知（获得、删除）带来每种道具现有的数量，数量为 0 的道具移出背包
    /// </summary>
    public partial class ItemMgr : Singleton<ItemMgr>
    {
        /// <summary>背包里的道具，按道具 id</summary>
        public Dictionary<int, ItemInfo> itemList = new Dictionary<int, ItemInfo>();

        /// <summary>
        /// 道具通知：每项为该道具现有的数量；之后通知道具界面刷新
        /// </summary>
        public void SetItemList(List<GC2GS_ItemInfo> _list)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                int _t_id = _list[i].getItemId();
                int _t_count = _list[i].getQuanity();
                // A count of zero or less means the item is gone. Remove on an id that is not in
                // the bag does nothing, so a repeated removal notice does no harm.
                if (_t_count <= 0)
                {
                    itemList.Remove(_t_id);
                    continue;
                }
                ItemInfo _t_info;
                // Counts replace rather than add: a notice of 5 for an item held at 3 leaves 5,
                // not 8. An existing ItemInfo is updated in place, so any holder of that object
                // sees the new count.
                if (itemList.TryGetValue(_t_id, out _t_info))
                    _t_info.count = _t_count;
                else
                    itemList[_t_id] = new ItemInfo(_t_id, _t_count);
            }
            // 背包、商店、资源包等界面按 UPDATE_NOTICE 刷新
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NOTICE);
        }

        /// <summary>
        /// 道具数量；钻石、资源等货币不在背包里，取 CurrencyMgr 的数量（普通与安全的合计），如商店的价格
        /// </summary>
        public int GetItemCount(int _itemId)
        {
            // The currency check comes first. For an id whose table type is a currency, the bag is
            // never read, so an itemList entry under that id would be ignored. Ids missing from
            // the item table fall through to the bag lookup and give 0 when absent.
            if (ItemTable.ContainsKey(_itemId) && Singleton<CurrencyMgr>.instance.IsCurrencyType(ItemTable.ItemsByKey(_itemId).ItemType))
                return Singleton<CurrencyMgr>.instance.GetItemAllValue(ItemTable.ItemsByKey(_itemId).ItemType);
            ItemInfo _t_info;
            return itemList.TryGetValue(_itemId, out _t_info) ? _t_info.count : 0;
        }

        /// <summary>
        /// True when the current count, taken through GetItemCount, reaches _num; for example a
        /// count of 3 with _num 3 gives true, and with _num 4 gives false.
        /// </summary>
        public bool IsEnough(int _itemId, int _num)
        {
            return GetItemCount(_itemId) >= _num;
        }

        /// <summary>
        /// 背包里某类要显示的道具
        /// </summary>
        public List<ItemReward> GetBackpackItemList(EnumItemType _type)
        {
            List<ItemReward> _t_list = new List<ItemReward>();
            foreach (ItemInfo _t_info in itemList.Values)
            {
                // Only items flagged ShowInBag are listed, so hidden items of the same type stay
                // off the page while still counting in GetItemCount.
                if (_t_info.itemRef.ItemType == _type && _t_info.itemRef.ShowInBag)
                    _t_list.Add(new ItemReward(_t_info));
            }
            return _t_list;
        }

        /// <summary>
        /// 服务器给的一组道具（奖励）
        /// </summary>
        public List<ItemReward> GetItemRewardList(List<GC2GS_ItemInfo> _list)
        {
            List<ItemReward> _t_list = new List<ItemReward>();
            for (int i = 0; i < _list.Count; i++)
                _t_list.Add(new ItemReward(_list[i]));
            return _t_list;
        }

        /// <summary>
        /// 某类道具在道具表里的第一个 id（没有为 0）
        /// </summary>
        public int GetItemID(EnumItemType _type)
        {
            // Scans the table in index order, so when several items share a type the earliest row
            // wins; 0 doubles as "not found".
            for (int i = 0; i < ItemTable.Count; i++)
            {
                Item _t_item = ItemTable.Items(i);
                if (_t_item.ItemType == _type)
                    return _t_item.Id;
            }
            return 0;
        }
    }
}
