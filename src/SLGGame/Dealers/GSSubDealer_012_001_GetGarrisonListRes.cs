/*
 * Forwards the list of allied garrison teams to WorldMapMgr.OnRecvGarrisonList without filtering
 * it or checking a result code.
 */
using ALBasicProtocolPack;
using GC2GS.p012_GarrisonTeamOp;

namespace SLGGame
{
    /// <summary>
    /// 驻防在我城墙上的盟友队伍
    /// </summary>
    public class GSSubDealer_012_001_GetGarrisonListRes : WCGSubDealer<GC2GS_012_001_GetGarrisonListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_012_001_GetGarrisonListRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvGarrisonList(_msg.getGarrisonList());
        }
    }
}
