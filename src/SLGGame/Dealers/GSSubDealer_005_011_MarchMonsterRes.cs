/*
 * Shares WorldMapMgr.OnRecvMarchStart with the other march-start replies, passing the monster
 * march's result code and team id without checking them.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 出征打野怪的返回
    /// </summary>
    public class GSSubDealer_005_011_MarchMonsterRes : WCGSubDealer<GC2GS_005_011_MarchMonsterRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_011_MarchMonsterRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMarchStart(_msg.getResultCode(), _msg.getTeamId());
        }
    }
}
