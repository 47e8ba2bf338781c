/*
 * Holds one monster spot on the map. The constructor looks up the monster table row for _monsterId
 * once, so MonsterRef is whatever GrandMapMonstersByKey returns for it.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上的一个野怪点：所在格子、野怪表数据与剩余的怪物队伍数（打掉一队少一队，
    /// 满队数为 MonsterRef.QueueNum）
    /// </summary>
    public class MonsterInfo
    {
        /// <summary>所在格子</summary>
        public Vector2 Pos;
        /// <summary>野怪表数据</summary>
        public RefData.GrandMapMonster MonsterRef;
        /// <summary>剩余队伍数</summary>
        public int RemainNum;

        public MonsterInfo(Vector2 _pos, int _monsterId, int _remainNum)
        {
            Pos = _pos;
            MonsterRef = RefData.GrandMapMonsterTable.GrandMapMonstersByKey(_monsterId);
            RemainNum = _remainNum;
        }
    }
}
