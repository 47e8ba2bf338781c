/*
 * Crystal speed-up responses take no action on result code zero; any other code is written to the
 * error log with its value.
 */
namespace SLGGame
{
	public class GSSubDealer_014_010_EquipForgeCrystalSpeedUpRes : WCGSubDealer<GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUpRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p014_EquipOp.GC2GS_014_010_EquipForgeCrystalSpeedUpRes _msg)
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
