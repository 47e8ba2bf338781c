/*
 * A successful star level-up response broadcasts UPDATE_ARTIFACT_UPGRADE with no payload; a failed
 * one logs its result code as an error.
 */
namespace SLGGame
{
	public class GSSubDealer_014_004_EquipStarLevelUpRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUpRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_004_EquipStarLevelUpRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARTIFACT_UPGRADE, null);
			}
			else
			{
				UnityEngine.Debug.LogError("error code = " + _msg.getResultCode());
			}
		}
	}
}
