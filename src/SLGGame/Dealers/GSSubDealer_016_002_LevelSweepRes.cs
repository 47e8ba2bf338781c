/*
 * Hands the sweep reply unchanged to the level manager. No field, not even a result code, is read
 * here, so every check is left there.
 */
namespace SLGGame
{
	/// <summary>
	/// 关卡扫荡结果（每次扫荡的奖励，打开扫荡结果界面）
	/// </summary>
	public class GSSubDealer_016_002_LevelSweepRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweepRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_002_LevelSweepRes _msg)
		{
			Singleton<LevelMgr>.instance.Recv_016_002_LevelSweepRes(_msg);
		}
	}
}
