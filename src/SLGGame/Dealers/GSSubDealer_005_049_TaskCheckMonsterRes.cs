/*
 * Packs the reply's x and y into a Vector2 and passes it with the monster id to
 * WorldMapMgr.OnRecvTaskCheckMonster, including when the id is zero.
 */
using ALBasicProtocolPack;
using GC2GS.p005_WorldCityOp;

namespace SLGGame
{
    /// <summary>
    /// 任务要打的野怪的位置（没有时野怪 id 为 0）
    /// </summary>
    public class GSSubDealer_005_049_TaskCheckMonsterRes : WCGSubDealer<GC2GS_005_049_TaskCheckMonsterRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_005_049_TaskCheckMonsterRes _msg)
        {
            Singleton<WorldMapMgr>.instance.OnRecvTaskCheckMonster(_msg.getMonsterId(), new UnityEngine.Vector2(_msg.getPosX(), _msg.getPosY()));
        }
    }
}
