/*
 * Rebuilds one hero from an info-update push: BizHero.ClearHeroData takes the whole message, then
 * the hero is looked up by id, its properties and power are recomputed, and UPDATE_HERO_ACTIVE is
 * broadcast.
 */
using ALBasicProtocolPack;
using GC2GS.p004_ActorOp;

namespace SLGGame
{
    /// <summary>
    /// 英雄养成数据更新（重生退还）：经验、等级、星级、符文，随后重算属性与战力
    /// </summary>
    public class GSSubDealer_004_013_ActorInfoUpdateRes : WCGSubDealer<GC2GS_004_013_ActorInfoUpdateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_004_013_ActorInfoUpdateRes _msg)
        {
            HeroModule.BizHero.ClearHeroData(_msg);
            HeroModule.DataHero _t_hero = HeroModule.BizHero.GetDataHero(_msg.getActorId());
            // If the id is not found, recalculation is skipped, but the broadcast below still goes
            // out.
            if (null != _t_hero)
            {
                // Kept in this order: properties first, then power.
                _t_hero.CalculateProperties();
                _t_hero.CalculatePower();
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_ACTIVE, null);
        }
    }
}
