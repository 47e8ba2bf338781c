/*
 * Forwards the draw result to the draw-card manager, casting the raw altar type number to
 * EnumAltarType on the way. Unlike the info and fetch replies, no altar window refresh is made
 * here.
 */
using ALBasicProtocolPack;
using GC2GS.p027_AltarOp;

namespace SLGGame
{
    /// <summary>
    /// 抽卡结果：抽到的东西（进背包随道具通知到来）交给抽卡展示
    /// </summary>
    public class GSSubDealer_027_002_AltarHeroRes : WCGSubDealer<GC2GS_027_002_AltarHeroRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_027_002_AltarHeroRes _msg)
        {
            Singleton<DrawCardMgr>.instance.OnAltarHero(_msg.getResultCode(), (SLGGame.RefData.EnumAltarType)_msg.getAltarType(), _msg.getItems(), _msg.getExpStive(), _msg.getIntegral());
        }
    }
}
