/*
 * Passes every actor in the hero-list message to BizHero.InitServerHero; this handler reads no
 * result code and does no other check.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄列表（登录后服务器推送的玩家拥有的全部英雄）
    /// </summary>
    public class GSSubDealer_004_001_ActorListRes : WCGSubDealer<GC2GS_004_001_ActorListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_001_ActorListRes _msg)
        {
            HeroModule.BizHero.InitServerHero(_msg.getActors());
        }
    }
}
