/*
 * Picks the march line's flow speed from the general table by speed multiple.
 */
using UnityEngine;

namespace SLGGame
{
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 行军路线流动的速度：按行军速度是初始速度的几倍（1 起）取大地图行军线速度表里的一项，
        /// 超出表长时取最后一项；表为空时为 1
        /// </summary>
        public static float GetMarchingSpeedUp(int _multiple)
        {
            RefData.General _t_general = RefData.GeneralTable.Instance;
            int _t_len = _t_general.BigMapMarchLineSpeedLength;
            if (_t_len <= 0)
                return 1f;
            // Multiple 3 reads index 2, and any multiple of 1 or less reads index 0. With 5
            // entries, multiple 9 reads index 4.
            int _t_index = Mathf.Clamp(_multiple - 1, 0, _t_len - 1);
            return _t_general.BigMapMarchLineSpeed(_t_index);
        }
    }
}
