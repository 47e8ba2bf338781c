/*
 * Passes the full bookmark list from the reply to BookmarksMgr.OnGetAllBookmarks; this handler
 * checks no result code.
 */
using ALBasicProtocolPack;
using GC2GS.p009_BookmarkOp;

namespace SLGGame
{
    /// <summary>
    /// 书签列表（登录后服务器推送的玩家的全部书签）
    /// </summary>
    public class GSSubDealer_009_001_BookmarkList : WCGSubDealer<GC2GS_009_001_BookmarkListRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_009_001_BookmarkListRes _msg)
        {
            Singleton<BookmarksMgr>.instance.OnGetAllBookmarks(_msg.getBookmarks());
        }
    }
}
