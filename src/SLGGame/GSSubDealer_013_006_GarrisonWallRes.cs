/*
 * Handles the garrison-wall response: a zero result code notifies WorldMapMgr through
 * OnRecvGarrisonWall, and any other code only logs the message name.
 */
namespace SLGGame
{
	public class GSSubDealer_013_006_GarrisonWallRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWallRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_006_GarrisonWallRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				Singleton<WorldMapMgr>.instance.OnRecvGarrisonWall();
			}
			else
			{
				UnityEngine.Debug.Log("GC2GS_013_006_GarrisonWallRes");
			}
		}
	}
}
