/*
 * Turns a successful prosperity response into a GET_PLAYER_PROSPERITY broadcast carrying
 * prosperity, max prosperity and fight power, in that constructor order; a nonzero result code
 * logs an error instead.
 */
namespace SLGGame
{
	public class GSSubDealer_013_010_UserProsperityRes : WCGSubDealer<GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperityRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p013_MainCityOp.GC2GS_013_010_UserProsperityRes _msg)
		{
			if (_msg.getResultCode() == 0)
			{
				SlgMsgSend.SendMsg(SlgMsgType.GET_PLAYER_PROSPERITY, new SlgMsgUserProsperity(_msg.getProsperity(), _msg.getMaxProsperity(), _msg.getFightPower()));
			}
			else
			{
				UnityEngine.Debug.LogError("GSSubDealer_013_010_UserProsperityRes 获取玩家繁荣度错误！");
			}
		}
	}
}
