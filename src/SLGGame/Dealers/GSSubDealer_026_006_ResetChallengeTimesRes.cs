/*
 * Passes the challenge-count reset reply to the arena manager as a whole; any result code check
 * and the count update happen inside that manager.
 */
using ALBasicProtocolPack;
using GC2GS.p026_ArenaOp;

namespace SLGGame
{
    /// <summary>
    /// 重置挑战次数
    /// </summary>
    public class GSSubDealer_026_006_ResetChallengeTimesRes : WCGSubDealer<GC2GS_026_006_ResetChallengeTimesRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_026_006_ResetChallengeTimesRes _msg)
        {
            Singleton<ArenaMgr>.instance.Recv_026_006_ResetChallengeTimesRes(_msg);
        }
    }
}
