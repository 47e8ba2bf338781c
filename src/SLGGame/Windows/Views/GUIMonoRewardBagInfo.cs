/*
 * Holds the view references for the reward box detail window: one reward item view with goParent,
 * a close button, and three buttons for the claimable, not reached and received states.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 奖励宝箱详情：奖励物品与领取状态
    /// </summary>
    public class GUIMonoRewardBagInfo : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnCanReceive;
        public GameObject btnUnReached;
        public GameObject btnReceived;
        public GUIMonoBackpackItem monoItem;
        public GameObject goParent;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_RewardBagInfo"; } }
    }
}
