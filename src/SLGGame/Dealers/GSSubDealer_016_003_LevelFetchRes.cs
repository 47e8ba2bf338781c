/*
 * Forwards the chapter reward fetch reply as a whole to the level manager's receive method;
 * nothing is read or checked in this dealer.
 */
namespace SLGGame
{
	/// <summary>
	/// 章节星级宝箱领取结果（领到的奖励）
	/// </summary>
	public class GSSubDealer_016_003_LevelFetchRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetchRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_003_LevelFetchRes _msg)
		{
			Singleton<LevelMgr>.instance.Recv__016_003_LevelFetchRes(_msg);
		}
	}
}
