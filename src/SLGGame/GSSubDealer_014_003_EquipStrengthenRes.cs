/*
 * Strengthen responses need no client action on success; a nonzero result code is logged as an
 * error together with the code value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_003_EquipStrengthenRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthenRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthenRes _msg)
		{
			if (_msg.getResultCode() != 0)
			{
				UnityEngine.Debug.LogError("error code = " + _msg.getResultCode());
			}
		}
	}
}
