/*
 * Opponent with a fixed name and no head picture; it is the current player when its uid matches
 * the account UID.
 */
namespace SLGGame
{
	public class SLGOpponent : _AWCGOpponent
	{
		// 玩家的头像index，内存管理需要
		public override WCGGSpriteIndex playerHeadPic { get { return null; } }
		
		// 玩家名称
		public override string playerName { get {return "SLG";} }

		// 是否是当前主玩家
		public override bool isCurPlayer { get { return _m_lUid == Singleton<WCGAccountMgr>.instance.UID; } }
	}
}
