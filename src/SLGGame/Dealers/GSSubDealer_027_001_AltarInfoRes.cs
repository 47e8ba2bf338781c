/*
 * Unpacks the two free-draw times, the remaining normal draws and the points, and passes them as
 * separate values to the draw-card manager. It then refreshes the altar window, and the manager is
 * filled first so the refresh shows the new values.
 */
using ALBasicProtocolPack;
using GC2GS.p027_AltarOp;

namespace SLGGame
{
    /// <summary>
    /// 祭坛信息：免费抽的时间、今天剩下的普通免费次数、积分
    /// </summary>
    public class GSSubDealer_027_001_AltarInfoRes : WCGSubDealer<GC2GS_027_001_AltarInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_027_001_AltarInfoRes _msg)
        {
            Singleton<DrawCardMgr>.instance.OnAltarInfo(_msg.getNormalFreeTime(), _msg.getSeniorFreeTime(), _msg.getRemainNormalTimes(), _msg.getIntegral());
            SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.RefreshWnd();
        }
    }
}
