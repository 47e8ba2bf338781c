/*
 * Passes the result code and the new points to the draw-card manager, then refreshes the altar
 * window. The refresh runs even when the result code is nonzero.
 */
using ALBasicProtocolPack;
using GC2GS.p027_AltarOp;

namespace SLGGame
{
    /// <summary>
    /// 领积分奖励：奖励随道具通知进背包，这里更新积分
    /// </summary>
    public class GSSubDealer_027_003_AltarFetchRes : WCGSubDealer<GC2GS_027_003_AltarFetchRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_027_003_AltarFetchRes _msg)
        {
            Singleton<DrawCardMgr>.instance.OnAltarFetch(_msg.getResultCode(), _msg.getIntegral());
            SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.RefreshWnd();
        }
    }
}
