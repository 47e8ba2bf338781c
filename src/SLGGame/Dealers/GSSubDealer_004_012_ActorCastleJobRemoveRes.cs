/*
 * On a zero result code, the castle job removal reply passes the hero id and the slot index it
 * left to BuildingSetJobMgr.OnActorCastleJobRemove.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 太守府卸任
    /// </summary>
    public class GSSubDealer_004_012_ActorCastleJobRemoveRes : WCGSubDealer<GC2GS_004_012_ActorCastleJobRemoveRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_012_ActorCastleJobRemoveRes _msg)
        {
            // Nonzero codes return early, without a log.
            if (_msg.getResultCode() != 0)
                return;
            Singleton<BuildingSetJobMgr>.instance.OnActorCastleJobRemove(_msg.getActorId(), _msg.getIndex());
        }
    }
}
