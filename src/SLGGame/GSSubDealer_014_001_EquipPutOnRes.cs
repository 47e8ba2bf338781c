/*
 * On a successful put-on response, updates the hero's equipment through BizHero, sets each listed
 * equip's ownerCardId to the actor id, then broadcasts UPDATE_EQUIP_INFO; nonzero codes are
 * ignored.
 */
namespace SLGGame
{
	public class GSSubDealer_014_001_EquipPutOnRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOnRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOnRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				HeroModule.BizHero.GetEquipPutOnRes(_msg.getActorId(), _msg.getEquipSid());
				for (int i = 0; i < _msg.getEquipSid().Count; i++)
				{
					Singleton<ItemMgr>.instance.equipList[_msg.getEquipSid()[i]].ownerCardId = _msg.getActorId();
				}
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_EQUIP_INFO, null);
			}
		}
	}
}
