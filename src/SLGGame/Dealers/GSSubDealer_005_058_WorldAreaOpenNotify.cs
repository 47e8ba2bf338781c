/*
 * Forwards the area-open notify message unchanged to
 * WorldMapCityMgr.Recv_005_058_WorldAreaOpenNotify; this handler reads no field.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 争霸区域开放的通知
    /// </summary>
    public class GSSubDealer_005_058_WorldAreaOpenNotify : WCGSubDealer<GC2GS_005_058_WorldAreaOpenNotify>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_058_WorldAreaOpenNotify _msg)
        {
            Singleton<WorldMapCityMgr>.instance.Recv_005_058_WorldAreaOpenNotify(_msg);
        }
    }
}
