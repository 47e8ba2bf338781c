/*
 * Maps a prosperity value to a tier of the general table and reads that tier's bonuses.
 * GetRefIndex gives the tier index. The three bonus getters take that index and turn the table's
 * ten-thousandths into percent, returning 0 for an index outside their list. GetLosePer works
 * apart from the tiers and uses the ratio of current to max prosperity. The current value, the max
 * and the recovery time are plain settable values.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 州府繁荣度（城堡的行为数据带来）
    /// 繁荣度分档：General 的 ProsperityLimitList 为各档的繁荣度下限（从小到大），
    /// ProsperityPerList / ProsperityPerBuildList / ProsperityPerScienceList 为各档的总加成、建造加成、科技加成（万分比）；
    /// ProsperityPerPunishmentList 为繁荣度未满时的惩罚，成对存放：[繁荣度比例上限(万分比), 减少的加成(万分比), ...]。
    /// </summary>
    public class ProsperityModel : Singleton<ProsperityModel>
    {
        public int CurrentProsperity { get; set; }
        public int MaxProsperity { get; set; }
        /// <summary>繁荣度恢复的剩余秒数</summary>
        public long ReversionTime { get; set; }

        /// <summary>
        /// 繁荣度 _prosperity 所在的档位：下限不超过它的最高一档；一档都没达到为 -1
        /// </summary>
        public int GetRefIndex(int _prosperity)
        {
            General _t_general = GeneralTable.Instance;
            int _t_index = -1;
            // The scan stops at the first limit above the value: with limits [0, 1000, 5000], 3000
            // gives index 1 and 6000 gives 2, and a value below the first limit gives -1.
            for (int i = 0; i < _t_general.ProsperityLimitListLength; i++)
            {
                if (_prosperity >= _t_general.ProsperityLimitList(i))
                    _t_index = i;
                else
                    break;
            }
            return _t_index;
        }

        /// <summary>
        /// 该档的总加成（百分比）
        /// </summary>
        public float GetCurrentPer(int _refIndex)
        {
            General _t_general = GeneralTable.Instance;
            // The -1 from GetRefIndex lands here and yields 0; a table value of 1500 gives 15.
            if (_refIndex < 0 || _refIndex >= _t_general.ProsperityPerListLength)
                return 0f;
            return _t_general.ProsperityPerList(_refIndex) / 100f;
        }

        /// <summary>
        /// 该档的建造加成（百分比）
        /// </summary>
        public float GetCurrentPerByBuild(int _refIndex)
        {
            General _t_general = GeneralTable.Instance;
            if (_refIndex < 0 || _refIndex >= _t_general.ProsperityPerBuildListLength)
                return 0f;
            return _t_general.ProsperityPerBuildList(_refIndex) / 100f;
        }

        /// <summary>
        /// 该档的科技加成（百分比）
        /// </summary>
        public float GetCurrentPerByScience(int _refIndex)
        {
            General _t_general = GeneralTable.Instance;
            if (_refIndex < 0 || _refIndex >= _t_general.ProsperityPerScienceListLength)
                return 0f;
            return _t_general.ProsperityPerScienceList(_refIndex) / 100f;
        }

        /// <summary>
        /// 繁荣度未满时减少的加成（百分比）。_rate 为当前繁荣度占上限的万分比：
        /// 取比例上限大于 _rate 的各对中上限最小的一对；繁荣度满了（没有这样的一对）为 0
        /// </summary>
        public int GetLosePer(float _rate)
        {
            General _t_general = GeneralTable.Instance;
            int _t_limit = int.MaxValue;
            int _t_lose = 0;
            // Walks the list two entries at a time; an odd trailing entry is skipped.
            for (int i = 0; i + 1 < _t_general.ProsperityPerPunishmentListLength; i += 2)
            {
                int _t_rate = _t_general.ProsperityPerPunishmentList(i);
                // With pairs [5000, 2000, 8000, 1000], a rate of 3000 matches both and keeps the
                // smaller bound 5000, losing 2000. A rate of 6000 matches only 8000 and loses
                // 1000, and 9000 matches none and leaves 0.
                if (_rate < _t_rate && _t_rate < _t_limit)
                {
                    _t_limit = _t_rate;
                    _t_lose = _t_general.ProsperityPerPunishmentList(i + 1);
                }
            }
            // Integer division drops the remainder, so 2000 returns 20 and 150 returns 1.
            return _t_lose / 100;
        }
    }
}
