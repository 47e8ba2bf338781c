/*
 * Stores the new count of one player counter in CharacterMgr, taking the type and count from the
 * notice.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家计数器变化
    /// </summary>
    public class GSSubDealer_001_015_CounterChangeResNotice : WCGSubDealer<GC2GS_001_015_CounterChangeResNotice>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_015_CounterChangeResNotice _msg)
        {
            Singleton<CharacterMgr>.instance.SetCountNum(_msg.getCounter().getCounterType(), _msg.getCounter().getCount());
        }
    }
}
