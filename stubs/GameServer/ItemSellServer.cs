// Stand-in for the game server's item sale: 006_005 takes the items from the player and
// pays their price (the item table's Price per item) in gold; the items left go back as 100_006 and
// the gold as 100_005. A sale of more than the player has, or of an item not in the table, is ignored.
using System.Collections.Generic;
using GC2GS;
using GC2GS.p006_ItemOp;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        private void registerItemSell()
        {
            on<GC2GS_006_005_ItemSell>((s, m) =>
            {
                Dictionary<int, int> _d = itemsOf(s.account);
                int _have;
                if (m.getNum() <= 0 || !ItemTable.ContainsKey(m.getItemId()) || !_d.TryGetValue(m.getItemId(), out _have) || _have < m.getNum())
                    return;
                _have -= m.getNum();
                if (_have == 0)
                    _d.Remove(m.getItemId());
                else
                    _d[m.getItemId()] = _have;
                GC2GS_100_006_DeleteItemNotice _n = new GC2GS_100_006_DeleteItemNotice();
                _n.getItemList().Add(_itemInfo(m.getItemId(), _have));
                s.sendMes(_n);
                s.account.gold += ItemTable.ItemsByKey(m.getItemId()).Price * m.getNum();
                for (int i = 0; i < ItemTable.Count; i++)
                    if (ItemTable.Items(i).ItemType == EnumItemType.Gold)
                    {
                        GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                        _res.getItemList().Add(_itemInfo(ItemTable.Items(i).Id, s.account.gold));
                        s.sendMes(_res);
                        break;
                    }
            });
        }
    }
}
