/*
 * Gives only the goods list from the reply to the shop manager's SetGoodsList. No result code is
 * read and no window is refreshed in this dealer.
 */
using ALBasicProtocolPack;
using GC2GS.p021_ShopOp;

namespace SLGGame
{
    /// <summary>
    /// 全部商店的商品
    /// </summary>
    public class GSSubDealer_021_001_LoadShopInfoRes : WCGSubDealer<GC2GS_021_001_LoadShopInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_021_001_LoadShopInfoRes _msg)
        {
            Singleton<ShopMgr>.instance.SetGoodsList(_msg.getGoodsList());
        }
    }
}
