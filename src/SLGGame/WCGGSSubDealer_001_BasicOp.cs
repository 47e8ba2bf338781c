using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using WCGGS2GC.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 游戏服务器基础信息返回后，请求玩家信息与引导进度（引导进度返回时登录完成）
    /// </summary>
    public class WCGGSSubDealer_001_001_ReqBasicInfo : WCGSubDealer<WCGGS2GC_001_001_RetBasicInfo>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGGS2GC_001_001_RetBasicInfo _msg)
        {
            _dealer.sendMes(new GC2GS_001_002_GetMyUserInfo());
            _dealer.sendMes(new GC2GS_001_011_GetGuideInfo());
        }
    }

    /// <summary>
    /// 游戏服务器发来的重登录码：断线后用它直接登录游戏服务器
    /// </summary>
    public class WCGGSSubDealer_001_003_ReRetReloginKey : WCGSubDealer<WCGGS2GC_001_003_RetReloginKey>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGGS2GC_001_003_RetReloginKey _msg)
        {
            WCGGSClientListener.reloginKey = _msg.getReloginKey();
        }
    }
}
