/*
 * Passes each level progress update message straight to the level manager's OnLevelProgressUpdate,
 * which applies it; no fields are read here.
 */
namespace SLGGame
{
	public class GSSubDealer_016_005_LevelInfoUpdateRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_005_LevelInfoUpdateRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_005_LevelInfoUpdateRes _msg)
		{
			Singleton<LevelMgr>.instance.OnLevelProgressUpdate(_msg);
		}
	}
}
