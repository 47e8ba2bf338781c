/*
 * Takes the hero level-up reply and passes the actors' experience data to
 * BizHero.OnRecvActorLvlUp.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄升级：各英雄现在的等级与经验
    /// </summary>
    public class GSSubDealer_004_002_ActorLvlUp : WCGSubDealer<GC2GS_004_002_ActorLvlUpRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_002_ActorLvlUpRes _msg)
        {
            // A nonzero result code returns here without a log, so hero data is left as it was.
            if (_msg.getResultCode() != 0)
                return;
            HeroModule.BizHero.OnRecvActorLvlUp(_msg.getActorExp());
        }
    }
}
