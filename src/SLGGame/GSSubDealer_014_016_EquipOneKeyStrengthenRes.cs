/*
 * One-key strengthen responses need no client action on success; a nonzero result code is logged
 * as an error with its value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_016_EquipOneKeyStrengthenRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthenRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthenRes _msg)
		{
			if (_msg.getResultCode() != 0)
			{
				UnityEngine.Debug.LogError("一键强化装备失败，getResultCode = " + _msg.getResultCode());
			}
		}
	}
}
