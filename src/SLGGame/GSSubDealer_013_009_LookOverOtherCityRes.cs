/*
 * On a zero result code, hands the whole response to OtherPlayerCityBuildingMgr to show another
 * player's city buildings; any other code logs an error.
 */
namespace SLGGame
{
	public class GSSubDealer_013_009_LookOverOtherCityRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCityRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_009_LookOverOtherCityRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				Singleton<OtherPlayerCityBuildingMgr>.instance.ShowOtherPlayerCityBuilding(_msg);
			}
			else
			{
				UnityEngine.Debug.LogError("获取其他玩家建筑物信息错误");
			}
		}
	}
}
