/*
 * Builds the card atlas order dealer for main number 4, registering sub numbers 002 to 014 in
 * order, while 001 has no dealer.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_004_CardAtlasOp : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// The 30 passed with 4 is above the highest sub number registered here, 014.
        /// </summary>
        public WCGGSMainDealer_004_CardAtlasOp()
                : base(4, 30)
        {
            regDealer(new GSSubDealer_004_002_ActorLvlUp());
            regDealer(new GSSubDealer_004_003_ActorSoldiers());
            regDealer(new GSSubDealer_004_004_ActorSynthesis());
            regDealer(new GSSubDealer_004_005_ActorRuneRes());
            regDealer(new GSSubDealer_004_006_ActorUpgradeStageRes());
            regDealer(new GSSubDealer_004_007_ActorOneKeyUpgradeStageRes());
            regDealer(new GSSubDealer_004_008_ActorStarRes());
            regDealer(new GSSubDealer_004_009_ActorRebirthRes());
            regDealer(new GSSubDealer_004_010_ActorResolveRes());
            // Going by their names, 011, 012 and 014 are the castle job join, remove and exchange
            // responses, with the actor info update at 013 between them.
            regDealer(new GSSubDealer_004_011_ActorCastleJobJoinRes());
            regDealer(new GSSubDealer_004_012_ActorCastleJobRemoveRes());
            regDealer(new GSSubDealer_004_013_ActorInfoUpdateRes());
            regDealer(new GSSubDealer_004_014_ActorCastleJobExchangeRes());
        }
    }
}
