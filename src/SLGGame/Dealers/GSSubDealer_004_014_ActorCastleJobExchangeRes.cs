/*
 * On a zero result code, the castle job swap reply passes the hero id with its from and to slot
 * indices to BuildingSetJobMgr.OnActorCastleJobExchange; other codes return early without a log.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 太守府调换职位
    /// </summary>
    public class GSSubDealer_004_014_ActorCastleJobExchangeRes : WCGSubDealer<GC2GS_004_014_ActorCastleJobExchangeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_014_ActorCastleJobExchangeRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            Singleton<BuildingSetJobMgr>.instance.OnActorCastleJobExchange(_msg.getActorId(), _msg.getFromIndex(), _msg.getToIndex());
        }
    }
}
