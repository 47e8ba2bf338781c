/*
 * Two game server reply handlers: one answers the basic info reply with the user info and guide
 * info requests, and the other stores the relogin key used after a disconnect.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using SLGGame.RefData;
using WCGGS2GC.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 游戏服务器基础信息返回后，请求玩家信息与引导进度（引导进度返回时登录完成）。
    /// 玩家信息之后下发的主城、道具、英雄要读配置表：配置表还在加载时两条请求先缓存，本地资源加载完成后依次发出
    /// </summary>
    public class WCGGSSubDealer_001_001_ReqBasicInfo : WCGSubDealer<WCGGS2GC_001_001_RetBasicInfo>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGGS2GC_001_001_RetBasicInfo _msg)
        {
            // When reference data is not ready, the two requests go into the static cache that
            // WCGGSClientListener flushes once local resources finish loading; the return keeps
            // them from also being sent now.
            if (!CLRefDataModule.Inited)
            {
                WCGGSClientListener.CacheMes(new GC2GS_001_002_GetMyUserInfo());
                WCGGSClientListener.CacheMes(new GC2GS_001_011_GetGuideInfo());
                return;
            }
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
