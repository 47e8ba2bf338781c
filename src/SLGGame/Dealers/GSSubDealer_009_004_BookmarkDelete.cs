/*
 * Passes the deleted bookmark's position, not an id, to BookmarksMgr.OnDeleteBookmarks; this
 * handler checks no result code.
 */
using ALBasicProtocolPack;
using GC2GS.p009_BookmarkOp;

namespace SLGGame
{
    /// <summary>
    /// 删除书签的返回：被删书签的位置
    /// </summary>
    public class GSSubDealer_009_004_BookmarkDelete : WCGSubDealer<GC2GS_009_004_BookmarkDeleteRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_009_004_BookmarkDeleteRes _msg)
        {
            Singleton<BookmarksMgr>.instance.OnDeleteBookmarks(_msg.getPos());
        }
    }
}
