/*
 * Free-time forge responses do nothing on result code zero and log the code as an error for any
 * other value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_013_EquipForgeFreeTimeRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTimeRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTimeRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
			}
			else
			{
				UnityEngine.Debug.LogError("错误结果：" + _msg.getResultCode());
			}
		}
	}
}
