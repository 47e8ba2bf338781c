/*
 * Handles the withdraw-garrison-wall response: result code zero notifies WorldMapMgr through
 * OnRecvWithdrawGarrisonWall, and any nonzero code is only written to the debug log.
 */
namespace SLGGame
{
	public class GSSubDealer_013_007_WithdrawGarrisonWallRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWallRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_007_WithdrawGarrisonWallRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				Singleton<WorldMapMgr>.instance.OnRecvWithdrawGarrisonWall();
			}
			else
			{
				UnityEngine.Debug.Log("GC2GS_013_007_WithdrawGarrisonWallRes");
			}
		}
	}
}
