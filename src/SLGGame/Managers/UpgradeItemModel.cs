/*
 * Keeps the countdown state shared by upgradable items: the remaining seconds are set from
 * outside, counted down by _update, and never go below zero. The total time gives a 0 to 1
 * progress value. IsUpgrade is true only while time remains, so it turns false on its own once the
 * countdown reaches zero.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 有升级倒计时的条目（科技、占星术、机关术）共有的计时：剩余时间由服务器的计时器给出，
    /// 之后在本地按真实时间递减，到 0 时等待服务器的完成通知。
    /// </summary>
    public abstract class UpgradeItemModel
    {
        /// <summary>升级剩余秒数</summary>
        public float UpgradeTime { get; private set; }
        /// <summary>本次升级总秒数</summary>
        public long UpgradeTotalTime { get; private set; }
        /// <summary>正在升级</summary>
        public bool IsUpgrade { get { return UpgradeTime > 0f; } }
        /// <summary>还可以向公会求助加速</summary>
        public bool CanAskForHelp { get; set; }

        public void SetUpgradeTime(float _time)
        {
            // Negative input is clamped to 0, so overshooting the last frame ends the upgrade
            // exactly at zero.
            UpgradeTime = _time < 0f ? 0f : _time;
        }

        public void SetUpgradeTotalTime(long _time)
        {
            UpgradeTotalTime = _time;
        }

        /// <summary>
        /// 已完成的比例 0..1
        /// </summary>
        public float GetUpgradeProgress()
        {
            // A zero or negative total reads as no progress, which also avoids dividing by zero.
            if (UpgradeTotalTime <= 0)
                return 0f;
            // With 30 seconds left of 120, progress is 1 - 0.25 = 0.75. Remaining time above the
            // total clamps to 0.
            return Mathf.Clamp01(1f - UpgradeTime / UpgradeTotalTime);
        }

        public void _update(float _deltaTime)
        {
            // Once the countdown reaches 0 it stays at 0 until SetUpgradeTime is called again.
            if (UpgradeTime > 0f)
                SetUpgradeTime(UpgradeTime - _deltaTime);
        }
    }
}
