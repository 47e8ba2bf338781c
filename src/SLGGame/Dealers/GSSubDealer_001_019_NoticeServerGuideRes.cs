/*
 * The reply carries only a result code; zero means success, and any other value is written to the
 * error log and nothing else.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 通知服务器引导进度的返回：失败时记录
    /// </summary>
    public class GSSubDealer_001_019_NoticeServerGuideRes : WCGSubDealer<GC2GS_001_019_NoticeServerGuideRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_019_NoticeServerGuideRes _msg)
        {
            if (_msg.getResultCode() != 0)
                Debug.LogErrorFormat("通知服务器引导进度失败, result: {0}", _msg.getResultCode());
        }
    }
}
