/*
 * Cancelling a forge broadcasts UPDATE_ARTIFACT_FORGE_END on success, the same message the
 * forge-success handler sends; failures log their result code.
 */
namespace SLGGame
{
	public class GSSubDealer_014_012_EquipForgeCancelRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancelRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancelRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, null);
			}
			else
			{
				UnityEngine.Debug.LogError("错误结果：" + _msg.getResultCode());
			}
		}
	}
}
