/*
 * Unpacks the buy reply into three plain values (result code, goods id and purchase times) and
 * passes them to the shop manager, which decides between success and failure. The message object
 * itself is not passed on.
 */
using ALBasicProtocolPack;
using GC2GS.p021_ShopOp;

namespace SLGGame
{
    /// <summary>
    /// 购买商品的结果
    /// </summary>
    public class GSSubDealer_021_003_BuyGoodsRes : WCGSubDealer<GC2GS_021_003_BuyGoodsRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_021_003_BuyGoodsRes _msg)
        {
            Singleton<ShopMgr>.instance.OnBuyGoodsRes(_msg.getResultCode(), _msg.getGoodsId(), _msg.getPurchaseTimes());
        }
    }
}
