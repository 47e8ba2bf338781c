using ALBasicProtocolPack;
using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// 月卡选择英雄的结果
    /// </summary>
    public class GSSubDealer_030_003_SelectHeroCardRes : WCGSubDealer<GC2GS_030_003_SelectHeroCardRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_030_003_SelectHeroCardRes _msg)
        {
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_030_003_SelectHeroCardRes 错误ID:" + _msg.getResultCode());
                return;
            }
            // On success, the chosen hero card id is stored in the recharge gift manager before
            // both refreshes, so the gift list window and the separate monthly card window each
            // show the new choice. On failure the code is only logged.
            Singleton<RechargeGiftMgr>.instance.SetMonthlyCardHeroCardId(_msg.getHeroCardId());
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.RefreshMonthCard();
            GuiWndMonthlyCard.instance.RefreshMonthCard();
        }
    }
}
