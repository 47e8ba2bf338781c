/*
 * Passes the delete notice's item list to ItemMgr.SetItemList, the same call used on gain, since
 * both carry current counts rather than deltas.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 道具减少或用完：道具现有的数量（0 为移出背包）
    /// </summary>
    public class GSSubDealer_100_006_DeleteItemNotice : WCGSubDealer<GC2GS_100_006_DeleteItemNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_006_DeleteItemNotice _msg)
        {
            Singleton<ItemMgr>.instance.SetItemList(_msg.getItemList());
        }
    }
}
