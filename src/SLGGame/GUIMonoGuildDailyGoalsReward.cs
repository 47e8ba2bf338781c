/*
 * Holds the controls of a reward window: a close control and two lists of item slots,
 * guildItemList and playerItemList. It has no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoGuildDailyGoalsReward,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 预制件路径 ui/ui_game.assetbundle Win_GuildDailyGoalsReward
    /// </summary>
    public class GUIMonoGuildDailyGoalsReward : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static, so it can be read without an instance; every window class shown here returns
        /// this same bundle path.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_GuildDailyGoalsReward"; } }

        public GameObject btnClose;

        public List<GUIMonoBackpackItem> guildItemList;

        public List<GUIMonoBackpackItem> playerItemList;
    }
}
