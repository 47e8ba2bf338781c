/*
 * Auto-strengthen responses cause no client action on success; a nonzero result code is only
 * logged as an error with its value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_007_EquipAutoStrengthenRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthenRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthenRes _msg)
		{
			if (_msg.getResultCode() != 0)
			{
				UnityEngine.Debug.LogError("error code = " + _msg.getResultCode());
			}
		}
	}
}
