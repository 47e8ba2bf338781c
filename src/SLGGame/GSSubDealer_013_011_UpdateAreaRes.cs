/*
 * Receives the update-area response; neither a zero nor a nonzero result code triggers any action
 * here.
 */
namespace SLGGame
{
	public class GSSubDealer_013_011_UpdateAreaRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateAreaRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_011_UpdateAreaRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
			}
		}
	}
}
