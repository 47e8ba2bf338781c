/*
 * Builds the shop order dealer for main number 5 without registering any sub dealer.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_005_ShopOp :
        ALBasicProtocolMainOrderDealer
    {
        public WCGGSMainDealer_005_ShopOp() :
            base(5, 20)
        {
        }
    }
}
