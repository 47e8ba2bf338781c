/*
 * Defines two order dealers, one named for battle and one for replay. Both pass main number 10 and
 * 50 to the base and register no sub dealers.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_010_BattleOp:ALBasicProtocolMainOrderDealer
    {
        public WCGGSMainDealer_010_BattleOp() : base(10, 50)
        {
        }
    }

    public class WCGGSMainDealer_010_ReplayBattleOp : ALBasicProtocolMainOrderDealer
    {
        public WCGGSMainDealer_010_ReplayBattleOp() : base(10, 50)
        {
        }
    }
}
