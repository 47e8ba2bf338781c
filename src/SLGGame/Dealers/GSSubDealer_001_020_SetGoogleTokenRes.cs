/*
 * Handles the reply to a token report. Any nonzero result code is written to the error log, and
 * nothing else changes.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 上报推送令牌的返回：失败时记录
    /// </summary>
    public class GSSubDealer_001_020_SetGoogleTokenRes : WCGSubDealer<GC2GS_001_020_SetGoogleTokenRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_020_SetGoogleTokenRes _msg)
        {
            if (_msg.getResultCode() != 0)
                Debug.LogErrorFormat("上报推送令牌失败, result: {0}", _msg.getResultCode());
        }
    }
}
