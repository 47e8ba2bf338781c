/*
 * A successful forge response broadcasts UPDATE_ARTIFACT_FORGE with no payload; any nonzero result
 * code is logged as an error with its value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_009_EquipForgeRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_009_EquipForgeRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_009_EquipForgeRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE, null);
			}
			else
			{
				UnityEngine.Debug.LogError("错误结果：" + _msg.getResultCode());
			}
		}
	}
}
