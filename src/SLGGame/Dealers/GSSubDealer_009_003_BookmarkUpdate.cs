/*
 * Passes the updated bookmark info from the reply to BookmarksMgr.OnUpadateBookmarks; this handler
 * reads no result code and does no check.
 */
using ALBasicProtocolPack;
using GC2GS.p009_BookmarkOp;

namespace SLGGame
{
    /// <summary>
    /// 修改书签的返回：服务器保存的书签（名字、类型）
    /// </summary>
    public class GSSubDealer_009_003_BookmarkUpdate : WCGSubDealer<GC2GS_009_003_BookmarkUpdateRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_009_003_BookmarkUpdateRes _msg)
        {
            Singleton<BookmarksMgr>.instance.OnUpadateBookmarks(_msg.getInfo());
        }
    }
}
