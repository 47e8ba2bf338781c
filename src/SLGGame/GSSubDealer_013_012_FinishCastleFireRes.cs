/*
 * When the finish-castle-fire response carries result code zero, the main city model's fire flag
 * is set to false; other codes are ignored without logging.
 */
namespace SLGGame
{
	public class GSSubDealer_013_012_FinishCastleFireRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFireRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_012_FinishCastleFireRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				Singleton<MainCityModel>.instance.SetFire(false);
			}
		}
	}
}
