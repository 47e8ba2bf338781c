/*
 * Builds the order dealer for main number 3 with no sub dealers registered.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_003_PlayerOp :
        ALBasicProtocolMainOrderDealer
    {
        public WCGGSMainDealer_003_PlayerOp() : base(3, 60)
        {
        }
    }
}
