/*
 * Builds the mail order dealer for main number 6 with no sub dealers registered.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGSGMainDealer_006_MailOp :
        ALBasicProtocolMainOrderDealer
    {
        public WCGSGMainDealer_006_MailOp() : base(6, 20)
        {
        }
    }
}
