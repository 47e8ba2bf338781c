/*
 * Handles the chapter-task notice by passing the whole message to the task manager's chapter
 * update method; there is no other logic here.
 */
using ALBasicProtocolPack;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// 章节任务变化
    /// </summary>
    public class GSSubDealer_100_039_ChapterTaskInfoNoticeRes : WCGSubDealer<GC2GS_100_039_ChapterTaskInfoNoticeRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_100_039_ChapterTaskInfoNoticeRes _msg)
        {
            Singleton<TaskNewMgr>.instance.RecUpdateChapter(_msg);
        }
    }
}
