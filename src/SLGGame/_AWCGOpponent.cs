/*
 * Abstract base for an opponent entry that holds its uid and the hero and troop ids it fields;
 * both lists start empty, and subclasses supply the current-player flag, head picture and name.
 */
using System;
using System.Collections.Generic;


namespace SLGGame
{
//=============================================================================
// -- WCGOpponent

//公会信息对象内的成员
public abstract class _AWCGOpponent
    {
    protected Int64 _m_lUid;

    public Int64 uid
        { get { return _m_lUid; } }

	public abstract bool isCurPlayer { get; }
	public abstract WCGGSpriteIndex playerHeadPic { get; }
	public abstract String playerName { get; }
    
    //上阵的武将ID
    public List<Int32> heroIds;
    //上阵的兵种ID
    public List<Int32> monsterIds;

    protected _AWCGOpponent() {
        heroIds = new List<Int32>();
        monsterIds = new List<Int32>();
    }


}
}
