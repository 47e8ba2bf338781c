/*
 * Refreshes one equip in ItemMgr from the pushed data, also updates its owning hero when the owner
 * actor id is positive, then broadcasts UPDATE_EQUIP_INFO; no result code is checked.
 */
namespace SLGGame
{
	public class GSSubDealer_014_005_EquipInfoUpdateRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_005_EquipInfoUpdateRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_005_EquipInfoUpdateRes _msg)
		{
			Singleton<ItemMgr>.instance.RefreshEquip(_msg.getEquip());
			if (_msg.getEquip().getOwnerActorId() > 0)
			{
				HeroModule.BizHero.GetEquipUpdateRes(_msg.getEquip().getOwnerActorId(), _msg.getEquip());
			}
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_EQUIP_INFO, null);
		}
	}
}
