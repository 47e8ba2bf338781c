/*
 * Hands the full equip list from the response to ItemMgr.OnGetEquipList, without checking any
 * result code.
 */
namespace SLGGame
{
	public class GSSubDealer_014_015_EquipListRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_015_EquipListRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_015_EquipListRes _msg)
		{
			Singleton<ItemMgr>.instance.OnGetEquipList(_msg.getEquipList());
		}
	}
}
