/*
 * On a successful take-off response, removes the listed equips from the actor through BizHero,
 * resets each listed equip's ownerCardId to 0, then broadcasts UPDATE_EQUIP_INFO; nonzero codes
 * are ignored.
 */
namespace SLGGame
{
	public class GSSubDealer_014_002_EquipTakeOffRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOffRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOffRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				int i = 0;
				HeroModule.BizHero.GetEquipTakeOffRes(_msg.getActorId(), _msg.getEquipSid());
				for (; i < _msg.getEquipSid().Count; i++)
				{
					Singleton<ItemMgr>.instance.equipList[_msg.getEquipSid()[i]].ownerCardId = 0;
				}
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_EQUIP_INFO, null);
			}
		}
	}
}
