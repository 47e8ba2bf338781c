/*
 * On a zero result code, the hero star-up reply passes the hero id and its new star level to
 * BizHero.OnRecvActorStarUp.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄升星：英雄现在的星级
    /// </summary>
    public class GSSubDealer_004_008_ActorStarRes : WCGSubDealer<GC2GS_004_008_ActorStarRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_008_ActorStarRes _msg)
        {
            // Failure codes return here without a log.
            if (_msg.getResultCode() != 0)
                return;
            HeroModule.BizHero.OnRecvActorStarUp(_msg.getActorId(), _msg.getStarLevel());
        }
    }
}
