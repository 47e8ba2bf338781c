/*
 * Forwards the level commit reply unchanged to the level manager, which reads every field and
 * handles any failure itself.
 */
namespace SLGGame
{
	public class GSSubDealer_016_006_LevelCommitRes : WCGSubDealer<GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommitRes>
	{
		protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommitRes _msg)
		{
			Singleton<LevelMgr>.instance.Recv_016_006_LevelCommitRes(_msg);
		}
	}
}
