using ALBasicProtocolPack;
namespace SLGGame
{
    public class WCGGSMainDealer_009_LevelOp :
        ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// Main id 9, with a second argument of 20. The sub dealers are the bookmarks' answers, handing on to BookmarksMgr.
        /// </summary>
        public WCGGSMainDealer_009_LevelOp() : base(9, 20)
        {
            //书签列表
            regDealer(new GSSubDealer_009_001_BookmarkList());
            //添加书签
            regDealer(new GSSubDealer_009_002_BookmarkAdd());
            //修改书签
            regDealer(new GSSubDealer_009_003_BookmarkUpdate());
            //删除书签
            regDealer(new GSSubDealer_009_004_BookmarkDelete());
        }
    }
}
