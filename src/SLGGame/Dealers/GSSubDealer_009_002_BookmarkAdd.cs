/*
 * Passes the saved bookmark info from the reply to BookmarksMgr.OnAddBookmarks; this handler reads
 * no result code.
 */
using ALBasicProtocolPack;
using GC2GS.p009_BookmarkOp;

namespace SLGGame
{
    /// <summary>
    /// 添加书签的返回：服务器保存的书签（带书签 id）
    /// </summary>
    public class GSSubDealer_009_002_BookmarkAdd : WCGSubDealer<GC2GS_009_002_BookmarkAddRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_009_002_BookmarkAddRes _msg)
        {
            Singleton<BookmarksMgr>.instance.OnAddBookmarks(_msg.getInfo());
        }
    }
}
