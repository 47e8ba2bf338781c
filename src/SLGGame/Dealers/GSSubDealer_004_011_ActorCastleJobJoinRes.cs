/*
 * On a zero result code, the castle job appointment reply passes the hero id and the job slot
 * index to BuildingSetJobMgr.OnActorCastleJobJoin.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 太守府任职
    /// </summary>
    public class GSSubDealer_004_011_ActorCastleJobJoinRes : WCGSubDealer<GC2GS_004_011_ActorCastleJobJoinRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_011_ActorCastleJobJoinRes _msg)
        {
            // Nonzero codes return early, without a log.
            if (_msg.getResultCode() != 0)
                return;
            Singleton<BuildingSetJobMgr>.instance.OnActorCastleJobJoin(_msg.getActorId(), _msg.getIndex());
        }
    }
}
