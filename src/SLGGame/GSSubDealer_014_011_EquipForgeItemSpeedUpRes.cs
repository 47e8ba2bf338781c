/*
 * Item speed-up responses follow the same pattern: nothing on success, and an error log carrying
 * the code otherwise.
 */
namespace SLGGame
{
	public class GSSubDealer_014_011_EquipForgeItemSpeedUpRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUpRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_011_EquipForgeItemSpeedUpRes _msg)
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
