/*
 * On a zero result code, the rune stage-upgrade reply's hero id, grade and rune list go to
 * BizHero.GetActorRuneListRes.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 符文升阶：英雄现在的符文阶与符文
    /// </summary>
    public class GSSubDealer_004_006_ActorUpgradeStageRes : WCGSubDealer<GC2GS_004_006_ActorUpgradeStageRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_006_ActorUpgradeStageRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            // Passes true, the same as the one-key upgrade reply; the plain rune-equip reply
            // passes false.
            HeroModule.BizHero.GetActorRuneListRes(_msg.getActorId(), _msg.getGrade(), _msg.getRuneInfoList(), true);
        }
    }
}
