/*
 * Builds a Vector2 from the reply's x and y and passes it with the result code to
 * WorldMapMgr.OnRecvMoveMyCity, on failure as well as success.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 迁城的返回（迁到选中的格子，或随机迁城道具）：成功时主城到了新格子
    /// </summary>
    public class GSSubDealer_005_002_MoveMyCityRes : WCGSubDealer<GC2GS_005_002_MoveMyCityRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_002_MoveMyCityRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvMoveMyCity(_msg.getResultCode(), new Vector2(_msg.getPosX(), _msg.getPosY()));
        }
    }
}
