/*
 * Forwards the chapter reward state update to the level manager. Note that it is routed to the
 * method named Recv_016_007_LevelRewardChapterAddRes, despite the update message name.
 */
namespace SLGGame
{
	/// <summary>
	/// 章节星级宝箱状态更新（可领取、已领取）
	/// </summary>
	public class GSSubDealer_016_007_LevelRewardChapterUpdateRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_007_LevelRewardChapterUpdateRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_007_LevelRewardChapterUpdateRes _msg)
		{
			Singleton<LevelMgr>.instance.Recv_016_007_LevelRewardChapterAddRes(_msg);
		}
	}
}
