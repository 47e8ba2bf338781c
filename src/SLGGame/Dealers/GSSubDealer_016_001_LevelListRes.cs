/*
 * Passes the whole level progress list message unchanged to the level manager, which does all
 * reading of it; this dealer keeps no state.
 */
namespace SLGGame
{
	/// <summary>
	/// 关卡列表（登录后服务器推送的关卡进度）
	/// </summary>
	public class GSSubDealer_016_001_LevelListRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_001_LevelListRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_001_LevelListRes _msg)
		{
			Singleton<LevelMgr>.instance.OnGetLevelProgressList(_msg);
		}
	}
}
