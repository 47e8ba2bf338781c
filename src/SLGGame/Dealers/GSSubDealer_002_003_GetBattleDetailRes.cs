/*
 * Turns the raw record bytes from a battle detail reply into a BattleRecord and starts a replay
 * stage with it.
 */
using ALBasicProtocolPack;
using GC2GS.p002_FightOp;
using US2FS;

namespace SLGGame
{
    /// <summary>
    /// 战斗详情的返回: 读出战斗记录并进入回放
    /// </summary>
    public class GSSubDealer_002_003_GetBattleDetailRes : WCGSubDealer<GC2GS_002_003_GetBattleDetailRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_002_003_GetBattleDetailRes _msg)
        {
            // 没有记录(战斗已过期)时不回放
            if (null == _msg.getBattleRecord() || _msg.getBattleRecord().Count == 0)
                return;
            // The bytes are first parsed into the serialized form and then converted into the
            // battle's own record type.
            US2FS_BattleRecord _t_struct = new US2FS_BattleRecord();
            _t_struct.readPackage(_msg.getBattleRecord().ToArray());
            SLGBattle.BattleRecord _t_record = new SLGBattle.BattleRecord();
            _t_record.InitBySerializableStruct(_t_struct);
            new ReplayBattleStage(_t_record).enterStage();
        }
    }
}
