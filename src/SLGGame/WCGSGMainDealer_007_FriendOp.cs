/*
 * Builds the friend order dealer for main number 7 with no sub dealers registered.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGSGMainDealer_007_FriendOp:ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_007_FriendOp() : base(7, 40)
        {
        }
    }
}
