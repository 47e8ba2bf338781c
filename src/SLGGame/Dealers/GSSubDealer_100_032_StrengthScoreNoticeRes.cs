/*
 * Computes the power change against the stored value, stores the new power, then opens the
 * power-change window with the signed difference.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家战力；打开战力变化界面显示增减（不变时不显示）
    /// </summary>
    public class GSSubDealer_100_032_StrengthScoreNoticeRes : WCGSubDealer<GC2GS_100_032_StrengthScoreNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_032_StrengthScoreNoticeRes _msg)
        {
            // The difference must be taken before SetPower overwrites the stored value; for
            // example, a stored 1200 and a received 1500 give +300, and a drop to 1100 gives -100.
            long _t_change = _msg.getPower() - Singleton<CharacterMgr>.instance.Power;
            Singleton<CharacterMgr>.instance.SetPower(_msg.getPower());
            GUIWndPowerChange.instance.OpenWnd(_t_change);
        }
    }
}
