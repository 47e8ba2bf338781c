/*
 * Holds one selectable player head icon row and whether it is unlocked.
 */
namespace SLGGame
{
    /// <summary>
    /// 可选的一个玩家头像（MasterIconDoc 表的一行）与它是否已解锁
    /// </summary>
    public class PlayerHeadIconModel
    {
        public bool IsUnLock;
        public global::SLGGame.RefData.MasterIconDoc RefData;
    }
}
