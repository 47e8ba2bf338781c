/*
 * Builds the client data order dealer for main number 11 with no sub dealers registered.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGSGMainDealer_011_ClientDataOp:ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_011_ClientDataOp() : base(11, 20)
        {
        }
    }
}
