/*
 * On a zero result code, the hero synthesis reply calls BizHero.OnRequestActorSynthesisRes, which
 * is given no field from the message.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄合成：成功时激活请求合成的英雄
    /// </summary>
    public class GSSubDealer_004_004_ActorSynthesis : WCGSubDealer<GC2GS_004_004_ActorSynthesisRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_004_ActorSynthesisRes _msg)
        {
            // Any other code returns without touching hero state or logging.
            if (_msg.getResultCode() != 0)
                return;
            HeroModule.BizHero.OnRequestActorSynthesisRes();
        }
    }
}
