/*
 * Forwards each activity task progress message unchanged to the activity manager, which applies
 * the progress values. This dealer neither reads nor checks the message's fields.
 */
using ALBasicProtocolPack;
using GC2GS.p028_ActivityOp;

namespace SLGGame
{
    /// <summary>
    /// 活动任务进度
    /// </summary>
    public class GSSubDealer_028_010_ActicityTaskProgressInfoRes : WCGSubDealer<GC2GS_028_010_ActicityTaskProgressInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_028_010_ActicityTaskProgressInfoRes _msg)
        {
            Singleton<ActivityMgr>.instance.Recv_028_010_ActicityTaskProgressInfoRes(_msg);
        }
    }
}
