using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 我的行军列表
    /// </summary>
    public class GSSubDealer_005_038_GetMarchedFutureListRes : WCGSubDealer<GC2GS_005_038_GetMarchedFutureListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_038_GetMarchedFutureListRes _msg)
        {
            Singleton<BattleTeamMgr>.instance.SetMyMarchList(_msg.getMarchList());
        }
    }
}
