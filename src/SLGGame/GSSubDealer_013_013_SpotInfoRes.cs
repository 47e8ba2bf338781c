/*
 * Acknowledges a spot-info save response; the only action is an error log when the result code is
 * nonzero.
 */
namespace SLGGame
{
	public class GSSubDealer_013_013_SpotInfoRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfoRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_013_SpotInfoRes _msg)
		{
			if (_msg.getResultCode() != 0)
			{
				UnityEngine.Debug.LogError("GSSubDealer_013_013_SpotInfoRes 保存埋点失败！");
			}
		}
	}
}
