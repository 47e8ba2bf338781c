using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;

namespace SLGGame
{
    /// <summary>
    /// 侦查加速的结果：成功后重新请求侦查信息（剩余时间与加速次数随之刷新）
    /// </summary>
    public class GSSubDealer_031_004_SpeedUpSpyRes : WCGSubDealer<GC2GS_031_004_SpeedUpSpyRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_031_004_SpeedUpSpyRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("侦查加速失败：" + _msg.getResultCode());
                return;
            }
            Singleton<InsightEyeMgr>.instance.ReqSpyInfo();
        }
    }
}
