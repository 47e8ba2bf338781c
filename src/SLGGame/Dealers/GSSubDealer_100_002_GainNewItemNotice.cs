/*
 * Passes the gain notice's item list to ItemMgr.SetItemList, the same call the delete dealer uses,
 * since both carry current counts rather than deltas.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 获得道具：道具现有的数量
    /// </summary>
    public class GSSubDealer_100_002_GainNewItemNotice : WCGSubDealer<GC2GS_100_002_GainNewItemNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_002_GainNewItemNotice _msg)
        {
            Singleton<ItemMgr>.instance.SetItemList(_msg.getItemList());
        }
    }
}
