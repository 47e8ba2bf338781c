/*
 * Builds the match order dealer for main number 2, registering only sub number 003,
 * GetBattleDetailRes.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_002_MatchOp : ALBasicProtocolMainOrderDealer
    {
        public WCGGSMainDealer_002_MatchOp()
            : base(2, 5)
        {
            regDealer(new GSSubDealer_002_003_GetBattleDetailRes());
        }
    }
}
